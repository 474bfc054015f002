using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Quality profile for each device, grouped by the family comments inside.
/// </summary>
[System.Serializable]
public enum QualityPlatform
{
	// SHARED
	PC_DEBUG,
	// IPAD
	iPad1,
	iPad2,
	iPad3,
	// IPHONE
	iPhone3GS,
	iPhone4,
	iPhone4S,
	iPhone5,
	// MAC
	PC_Mac,
}
