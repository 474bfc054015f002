/*
 * Serializable enum of weapon slots numbered from 1, so no slot is 0 and WS_SPECIAL_ROCKETS is 10.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eWeaponSlot
{
	WS_CANNON = 1,
	WS_BOMB,
	WS_ROCKETS,
	WS_TURRET,
	WS_SIDE_PLANES,
	WS_EXTRA_LIFE,
	WS_SPECIAL_TIME_WARP,
	WS_SPECIAL_SHIELD,
	WS_SPECIAL_LIGHTING,
	WS_SPECIAL_ROCKETS,
}
