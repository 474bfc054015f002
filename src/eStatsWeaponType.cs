/*
 * Serializable enum of weapon stat kinds; SWT_COUNT equals 7.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eStatsWeaponType
{
	SWT_NONE,
	SWT_SHIELD,
	SWT_FLAME,
	SWT_PLASMA,
	SWT_LIGHTNING,
	SWT_SPHERE,
	SWT_TIMEWARP,
	SWT_COUNT,
}
