/*
 * Serializable enum of three enemy stat groups, with SET_AIR at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eStatsEnemyType
{
	SET_AIR,
	SET_GROUND,
	SET_OTHER,
}
