/*
 * Serializable enum of four spline states, from RESET at 0 to STOPPED at 3.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eSplineState
{
	RESET,
	ONCE,
	LOOP,
	STOPPED,
}
