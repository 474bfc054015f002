/*
 * Serializable enum of weapon sets; WST_COUNT equals 2.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eWeaponSetType
{
	WST_DEFAULT,
	WST_BIG_PLANE,
	WST_COUNT,
}
