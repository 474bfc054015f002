using UnityEngine;

[System.Serializable]
public class MissionData
{
	/// <summary>
	/// Room for each game mode's achievements of one mission.
	/// </summary>
	public const int s_max_achievements = 8;

	public string mission_name = string.Empty;
	public Texture mission_texture;
	public string object_name = string.Empty;
	public int level_ix = 0;
	/// <summary>
	/// Indexed [game mode, difficulty].
	/// </summary>
	public int[,] score = new int[(int)eGameMode.GM_COUNT, 3];
	public int[,] kill_percentage = new int[(int)eGameMode.GM_COUNT, 3];
	/// <summary>
	/// Indexed [game mode, slot]; achievements_cnt holds how many slots of each game mode are used.
	/// </summary>
	public AchievementMy[,] achievements = new AchievementMy[(int)eGameMode.GM_COUNT, s_max_achievements];
	public int[] achievements_cnt = new int[(int)eGameMode.GM_COUNT];
}
