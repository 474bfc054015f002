/*
 * Serializable enum of six control schemes, with CTRL_TOUCH as the zero value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eControllsType
{
	CTRL_TOUCH,
	CTRL_TILT,
	CTRL_RELATIVE,
	CTRL_JOYPAD,
	CTRL_KEYBOARD_OR_JOYSTICK,
	CTRL_MOUSE,
}
