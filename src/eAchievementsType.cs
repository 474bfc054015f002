/*
 * Serializable enum of achievement kinds; AT_COUNT equals 3.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eAchievementsType
{
	AT_NORMAL,
	AT_PERCENTAGE,
	AT_LEVEL_COMPLETED,
	AT_COUNT,
}
