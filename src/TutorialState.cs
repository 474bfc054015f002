/*
 * Serializable enum of tutorial steps, in order from TS_NONE at 0 through TS_END at 8.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum TutorialState
{
	TS_NONE,
	TS_TAP_SHOP_ICON,
	TS_SHOP_SELECT_SUPER_ROCKETS,
	TS_SHOP_BUY_SUPER_ROCKETS,
	TS_SHOP_BACK,
	TS_TAP_SUPER_ROCKETS_ICON,
	TS_WAIT_FOR_DESTROY,
	TS_MSG_ENEMIES_DESTROYED,
	TS_END,
}
