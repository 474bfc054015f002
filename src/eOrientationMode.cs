/*
 * Serializable enum of two orientation modes: NODE is 0 and TANGENT is 1.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eOrientationMode
{
	NODE,
	TANGENT,
}
