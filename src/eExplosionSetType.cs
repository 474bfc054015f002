/*
 * Serializable enum of explosion sets; EXPLOSION_SET_COUNT equals 4.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eExplosionSetType
{
	EXPLOSION_SET_NONE,
	EXPLOSION_SET_PLANE,
	EXPLOSION_SET_TANK,
	EXPLOSION_SET_FACTORY,
	EXPLOSION_SET_COUNT,
}
