using UnityEngine;

[System.Serializable]
public class AchievementMy
{
	public int mission_ix = 0;
	public eGameMode game_mode = eGameMode.GM_ARCADE;
	public string short_name = string.Empty;
	/// <summary>
	/// text_1 while it is to be done, text_2 once it is done.
	/// </summary>
	public string text_1 = string.Empty, text_2 = string.Empty;
	public string text_1_long = string.Empty, text_2_long = string.Empty;
	public Texture icon;
	public bool done = false, collected = false;
}
