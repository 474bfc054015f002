/*
 * Serializable enum of three shop menu pages, with SHOP_MENU_ITEMS at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eShopMenuType
{
	SHOP_MENU_ITEMS,
	SHOP_MENU_COINS,
	SHOP_MENU_NOT_ENOUGH_COINS,
}
