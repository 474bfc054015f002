/*
 * Serializable enum of controller kinds, with MCT_NONE as the zero value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum MacControllerType
{
	MCT_NONE,
	MCT_GENERIC,
	MCT_XBOX360,
	MCT_PS3,
}
