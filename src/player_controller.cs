using UnityEngine;

/// <summary>
/// The player's plane; the menu uses only its statics.
/// </summary>
[System.Serializable]
public class player_controller : MonoBehaviour
{
	[HideInInspector]
	public static int s_player_coins = 0;
	[HideInInspector]
	public static int s_player_score = 0;

	/// <summary>
	/// Deletes the saved upgrade of every weapon slot.
	/// </summary>
	public static void ClearRennetixWeapons()
	{
		foreach (eWeaponSlot slot in System.Enum.GetValues(typeof(eWeaponSlot))) PlayerPrefs.DeleteKey("weapon_" + slot.ToString());
	}
}
