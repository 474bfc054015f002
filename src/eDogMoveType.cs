/*
 * Serializable enum of five movement modes, with DOG_MOVE_NORMAL at 0.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum eDogMoveType
{
	DOG_MOVE_NORMAL,
	DOG_MOVE_AVOID,
	DOG_MOVE_LOOPBACK,
	DOG_MOVE_FORWARD,
	DOG_MOVE_LEAVING,
}
