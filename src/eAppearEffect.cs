/*
 * Serializable enum of appear effects; AE_NONE is the zero value.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eAppearEffect
{
	AE_NONE,
	AE_ALPHA_FADE,
}
