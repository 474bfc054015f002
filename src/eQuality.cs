/*
 * Serializable enum of two quality levels: QUALITY_LOW is 0 and QUALITY_NORMAL is 1.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eQuality
{
	QUALITY_LOW,
	QUALITY_NORMAL,
}
