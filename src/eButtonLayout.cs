/*
 * Serializable enum of button layouts, from BL_MID at 0 to BL_LANDSCAPE at 5.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eButtonLayout
{
	BL_MID,
	BL_LEFT,
	BL_LEFT_DOWN,
	BL_RIGHT,
	BL_RIGHT_DOWN,
	BL_LANDSCAPE,
}
