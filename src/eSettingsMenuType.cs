/*
 * Serializable enum of four settings menu pages, with SMT_MAIN at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eSettingsMenuType
{
	SMT_MAIN,
	SMT_CALIBRATION,
	SMT_BUTTON_LAYOUT,
	SMT_QUALITY,
}
