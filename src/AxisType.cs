/*
 * Serializable enum of two axes: AT_HORIZONTAL is 0, AT_VERTICAL is 1.
 */
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public enum AxisType
{
	AT_HORIZONTAL,
	AT_VERTICAL,
}
