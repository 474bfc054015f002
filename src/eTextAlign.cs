/*
 * Serializable enum of text alignments: TA_LEFT is 0, TA_CENTER is 1 and TA_RIGHT is 2.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eTextAlign
{
	TA_LEFT,
	TA_CENTER,
	TA_RIGHT,
}
