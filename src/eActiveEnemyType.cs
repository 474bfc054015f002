/*
 * Serializable enum of player and enemy groupings, with AET_COUNT equal to 9.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eActiveEnemyType
{
	AET_PLAYER,
	AET_ENEMY_AIR,
	AET_ENEMY_GROUND,
	AET_ENEMY_OTHER,
	AET_ENEMY_ALL,
	AET_PLAYER_AIR,
	AET_PLAYER_GROUND,
	AET_PLAYER_ALL,
	AET_ALL,
	AET_COUNT,
}
