/*
 * Serializable enum of three camera screen types, with CST_Portrait at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eCameraScreenType
{
	CST_Portrait,
	CST_WideMobile,
	CST_WideMac,
}
