/*
 * Serializable enum of menu screens, numbered from MENU_MAINMENU at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eMenuType
{
	MENU_MAINMENU,
	MENU_CONTINUE,
	MENU_MISSION_SELECT,
	MENU_MISSION_SELECT_DEBUG,
	MENU_RESTART_GAME,
	MENU_CONFIRM_RESTART_GAME,
	MENU_SCORE,
	MENU_ACHIEVEMENTS,
	MENU_SUBMENU_RENNETIX,
	MENU_SETTINGS,
	MENU_ENTER_SCORE,
	MENU_SHOP,
	MENU_HELP,
	MENU_FULL_VERSION_INFO,
	MENU_TUTORIAL,
	MENU_ONLINE_SCORE,
	MENU_CHANGE_NAME_ONLINE,
	MENU_ABOUT,
	/// <summary>
	/// MENU_DEBUG is 18, the last value; this enum has no count member.
	/// </summary>
	MENU_DEBUG,
}
