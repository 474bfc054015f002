/*
 * Serializable enum of two wrap modes: ONCE is 0 and LOOP is 1.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eWrapMode
{
	ONCE,
	LOOP,
}
