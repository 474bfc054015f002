/*
 * Serializable enum of game modes; GM_COUNT equals 2.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eGameMode
{
	GM_ARCADE,
	GM_SURVIVE,
	GM_COUNT,
}
