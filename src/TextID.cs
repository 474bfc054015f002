/*
 * Serializable enum of text identifiers; TEXT_COUNT equals 5, the preceding member count.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum TextID
{
	TEXT_NONE,
	TEXT_CHECKPOINT,
	TEXT_INFO_DROP_BOMB,
	TEXT_INFO_DESTROY_BRIDGES,
	TEXT_TAP_TO_START,
	TEXT_COUNT,
}
