using UnityEngine;

/// <summary>
/// The victory level; the menu only tells it that it was opened from there.
/// </summary>
[System.Serializable]
public class gui_victory_finished_game_level : MonoBehaviour
{
	[HideInInspector]
	public static bool s_from_main_menu = false;
}
