using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Special weapons, listed in their slot order.
/// </summary>
[System.Serializable]
public enum eSpecialWeaponType
{
	SW_TIMEWARP,		// TIME WARP
	SW_ROCKETS,		// ROCKETS
	SW_LIGHTING,		// LIGHTING
	SW_SHIELD,		// SHIELD
	SW_FLAMETHROWER,		// FLAMETHROWER
	SW_SPHERE,		// SPHERE
	SW_TRAIL,		// TRAIL
	SW_COUNT,
	/// <summary>
	/// 666 lies well outside the range below SW_COUNT, so it cannot clash with a real weapon.
	/// </summary>
	SW_NONE = 666,
}
