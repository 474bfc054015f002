/*
 * Serializable enum of enemy weapon kinds, numbered from zero.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum EnemyWeaponType
{
	EWT_DEFAULT,
	EWT_CANNON_1_SLOW,
	EWT_CANNON_2_SLOW,
	EWT_TARGETED_SLOW,
	EWT_CANNON_1_FAST,
	EWT_CANNON_2_FAST,
	EWT_TARGETED_FAST,
	EWT_SPECIAL_1,
	EWT_SPECIAL_2,
	EWT_SPECIAL_3,
	EWT_SPECIAL_4,
	EWT_SPECIAL_5,
	/// <summary>
	/// EWT_COUNT equals 12, the number of members declared before it.
	/// </summary>
	EWT_COUNT,
}
