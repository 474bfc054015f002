/*
 * Serializable enum of four lightmap types, with LT_STANDART_UNITY at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eLightmapType
{
	LT_STANDART_UNITY,
	LT_COMBINED_UNITY,
	LT_DUAL_DEBUG_UNITY,
	LT_3DS_MAX,
}
