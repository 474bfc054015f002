using UnityEngine;

/// <summary>
/// This build's achievements, one a mission: complete it in arcade mode. Their done and collected
/// states are saved in PlayerPrefs. What the sign-in service has not taken yet stays to be reported
/// at the next try.
/// </summary>
public class Achievements
{
	public static AchievementMy[] s_achievements = CreateAchievements();

	static AchievementMy[] CreateAchievements()
	{
		AchievementMy[] achievements = new AchievementMy[globals.s_last_missions_ix + 1];
		for (int ix = 0; ix < achievements.Length; ++ix)
		{
			AchievementMy ach = new AchievementMy();
			ach.mission_ix = ix;
			ach.game_mode = eGameMode.GM_ARCADE;
			ach.short_name = globals.GetMissionName(ix);
			ach.text_1 = "Complete the mission";
			ach.text_2 = "Mission completed";
			ach.text_1_long = "Complete the mission " + globals.GetMissionName(ix) + " in arcade mode.";
			ach.text_2_long = "You completed the mission " + globals.GetMissionName(ix) + ".";
			ach.icon = GUIMy.LoadGUITexture("achievement_" + ix);
			ach.done = PlayerPrefs.GetInt(GetDoneKey(ix), 0) == 1;
			ach.collected = PlayerPrefs.GetInt(GetCollectedKey(ix), 0) == 1;
			achievements[ix] = ach;
		}
		return achievements;
	}

	static string GetDoneKey(int _ix)
	{
		return "achievement_done_" + _ix;
	}

	static string GetCollectedKey(int _ix)
	{
		return "achievement_collected_" + _ix;
	}

	/// <summary>
	/// Later missions pay more.
	/// </summary>
	public static int GetCoinsCount(AchievementMy _ach)
	{
		return 10 + 5 * _ach.mission_ix;
	}

	/// <summary>
	/// Pays a done achievement's coins once; 0 when it is not done or already collected.
	/// </summary>
	public static int CollectAchievement(AchievementMy _ach)
	{
		if (!_ach.done || _ach.collected) return 0;
		
		_ach.collected = true;
		PlayerPrefs.SetInt(GetCollectedKey(System.Array.IndexOf(s_achievements, _ach)), 1);
		
		int coins = GetCoinsCount(_ach);
		player_controller.s_player_coins += coins;
		PlayerPrefs.SetInt("player_coins", player_controller.s_player_coins);
		return coins;
	}

	public static void ClearAllAchievements()
	{
		for (int ix = 0; ix < s_achievements.Length; ++ix)
		{
			s_achievements[ix].done = false;
			s_achievements[ix].collected = false;
			PlayerPrefs.DeleteKey(GetDoneKey(ix));
			PlayerPrefs.DeleteKey(GetCollectedKey(ix));
		}
	}

	public static void CompleteAllAchievements()
	{
		for (int ix = 0; ix < s_achievements.Length; ++ix)
		{
			s_achievements[ix].done = true;
			PlayerPrefs.SetInt(GetDoneKey(ix), 1);
		}
	}

	public static void AuthenticateLocalPlayer()
	{
		Social.localUser.Authenticate(success =>
		{
			if (success)
			{
				ReportScoresCached();
				ReportAchievementsCached();
			}
		});
	}

	/// <summary>
	/// Reports each difficulty's best score that the service has not taken yet.
	/// </summary>
	public static void ReportScoresCached()
	{
		for (int difficulty = 0; difficulty < 3; ++difficulty)
		{
			int best = PlayerPrefs.GetInt(gui_main_menu.GetScoreString(0, difficulty), 0);
			string reported_key = "score_reported_d_" + difficulty;
			if (best <= PlayerPrefs.GetInt(reported_key, 0)) continue;
			
			Social.ReportScore(best, "high_score_d_" + difficulty, success => { if (success) PlayerPrefs.SetInt(reported_key, best); });
		}
	}

	/// <summary>
	/// Reports each done achievement that the service has not taken yet.
	/// </summary>
	public static void ReportAchievementsCached()
	{
		for (int ix = 0; ix < s_achievements.Length; ++ix)
		{
			string reported_key = "achievement_reported_" + ix;
			if (!s_achievements[ix].done || PlayerPrefs.HasKey(reported_key)) continue;
			
			Social.ReportProgress("mission_" + ix, 100, success => { if (success) PlayerPrefs.SetInt(reported_key, 1); });
		}
	}
}
