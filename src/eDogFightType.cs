/*
 * Serializable enum of dogfight kinds, with DFT_NONE as the zero value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eDogFightType
{
	DFT_NONE,
	DFT_AIRPLANE,
	DFT_KAMIKADZE,
	DFT_HINDENBURG,
}
