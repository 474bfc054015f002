/*
 * Serializable enum of enemy kinds, numbered from zero.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eEnemyType
{
	ET_NONE,
	ET_MESS_ZERO_GREEN,
	ET_JU_87_ZERO_WHITE,
	ET_MESS_262_DVOJPLOSNIK,
	ET_MESS_264_163,
	ET_HE_111_177,
	ET_HINDENBURG,
	ET_SUPER_TANK,
	ET_TIGER_TANK,
	ET_OPEL_BLITZ,
	ET_BOAT,
	ET_TRAIN_Kfz251,
	ET_TURRET,
	ET_BUILDING,
	ET_FORMATION,
	ET_GO_229,
	ET_UFO,
	ET_UFO_MINIBOSS,
	ET_JP_BOMBER_WHITE,
	ET_JP_BOMBER_GREEN,
	ET_JP_TANKER,
	ET_JP_U_BOAT,
	ET_JP_MIDDLE_BOAT,
	ET_TENT,
	ET_TREE,
	ET_CONTAINER,
	/// <summary>
	/// ET_STORED_COUNT equals 26, counting ET_NONE through ET_CONTAINER.
	/// </summary>
	ET_STORED_COUNT,
	ET_GROUND_ENEMY,
	ET_AIR_ENEMY,
	ET_ENEMY,
	/// <summary>
	/// ET_COUNT is 30 and counts every member before it, ET_STORED_COUNT included.
	/// </summary>
	ET_COUNT,
}
