/*
 * Serializable enum of billing outcomes, from BRT_NONE at 0 to BRT_WAIT at 4.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum BillingResultType
{
	BRT_NONE,
	BRT_SUCCESS,
	BRT_FAILED,
	BRT_CANCELLED,
	BRT_WAIT,
}
