/*
 * Serializable enum of bonus kinds, numbered from zero.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eBonusType
{
	BONUS_NONE,
	BONUS_RANDOM,
	BONUS_HEALTH,
	BONUS_LIFE,
	BONUS_COIN,
	BONUS_WEAPON,
	BONUS_BOMB,
	BONUS_COIN_10,
	BONUS_COIN_50,
	BONUS_COIN_100,
	BONUS_COIN_200,
	BONUS_POINTS,
	BONUS_SW_ROCKETS,
	BONUS_SW_SHIELD,
	BONUS_SW_TIMEWARP,
	BONUS_SW_LIGHTING,
	BONUS_GROUND_COIN_10,
	BONUS_GROUND_COIN_50,
	BONUS_GROUND_COIN_100,
	BONUS_GROUND_COIN_200,
	BONUS_BOSS_5,
	BONUS_BOSS_10,
	/// <summary>
	/// BONUS_LAST equals 22, the number of members declared before it.
	/// </summary>
	BONUS_LAST,
}
