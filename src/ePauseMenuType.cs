/*
 * Serializable enum of three pause menu pages, with PAUSE_MENU_MAIN at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum ePauseMenuType
{
	PAUSE_MENU_MAIN,
	PAUSE_MENU_SETTINGS,
	PAUSE_MENU_CONFIRM_EXIT,
}
