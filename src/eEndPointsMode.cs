/*
 * Serializable enum of three end point modes, with AUTO as the zero value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eEndPointsMode
{
	AUTO,
	AUTOCLOSED,
	EXPLICIT,
}
