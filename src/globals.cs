using UnityEngine;

/// <summary>
/// Shared game state that outlives scene loads, this build's flags, the save keys of the levels and
/// the text helpers every screen draws with.
/// </summary>
public class globals
{
	// game state:
	public static int s_difficulty = 0, s_game_mode = 0, s_unlocked_difficulty = 0;
	public static bool s_load_check_point = false;
	public static int s_total_highest_score = 0;

	// Level indices of a 24-level build; the menu is level 0.
	public static int s_first_mission_level_ix = 1;
	public static int s_last_missions_ix = 9;
	public static int s_victory_level_ix = 23;

	// build flags:
	public static bool s_use_achievements = true;
	public static bool s_debug = false, s_demo = false, s_credits_in_mainmenu = false, s_use_survival = false;
	public static bool s_chinese_version = false, s_ads_enabled = false, s_piracy_check = false, s_all_missions_unlocked = false;
	public static bool s_android_part_2 = false, s_second_android_sub_version = false, s_sony_xperia = false;
	public static bool s_endless_score_table_visible = false;

	static string[] s_mission_names = { "Green Valley", "River Bridges", "Siberian Frost", "Frozen Railway", "Desert Storm",
		"Valley of Kings", "Coral Sea", "Island Fortress", "Harbour Raid", "Last Armada" };

	public static string GetMissionName(int _mission_ix)
	{
		return s_mission_names[_mission_ix];
	}

	// The keys a level writes its best score and kill percentage under, per game mode and difficulty.
	public static string GetScoreID(int _mission_ix, int _game_mode, int _difficulty)
	{
		return "score_m" + _mission_ix + "_gm" + _game_mode + "_d" + _difficulty;
	}

	public static string GetKillPercentageID(int _mission_ix, int _game_mode, int _difficulty)
	{
		return "kill_percentage_m" + _mission_ix + "_gm" + _game_mode + "_d" + _difficulty;
	}

	/// <summary>
	/// Suffix of the checkpoint keys of a game mode: empty for arcade, so its keys are plain
	/// "level_ix" and "difficulty".
	/// </summary>
	public static string GetGMSufix()
	{
		return GetGMSufix((eGameMode)s_game_mode);
	}

	public static string GetGMSufix(eGameMode _game_mode)
	{
		return _game_mode == eGameMode.GM_ARCADE ? string.Empty : "_survival";
	}

	public static void ClearCheckpoint(eGameMode _game_mode)
	{
		PlayerPrefs.DeleteKey("level_ix" + GetGMSufix(_game_mode));
		PlayerPrefs.DeleteKey("difficulty" + GetGMSufix(_game_mode));
	}

	public static int LoadCheckpointLevelIndex(eGameMode _game_mode)
	{
		return PlayerPrefs.GetInt("level_ix" + GetGMSufix(_game_mode), s_first_mission_level_ix + 1);
	}

	/// <summary>
	/// Loads a level at the end of the frame; called from OnGUI, it shows the loading text until then.
	/// </summary>
	public static void LoadLevelMy(int _level_ix, bool _show_loading)
	{
		if (_show_loading) ShadowText(PlatformUtils.GuiRect(0, 220, 320, 40), "Loading...", new Color(2, 2, 2, 1));
		Application.LoadLevel(_level_ix);
	}

	public static string GetGameModeAndDifficultyText()
	{
		return gui_main_menu.s_game_mode_texts_translated[s_game_mode] + " - " + gui_main_menu.s_difficulty_texts_translated[s_difficulty];
	}

	// Xperia Play models: R800 variants and the Z1i.
	public static void CheckSonyXperiaPlay()
	{
		s_sony_xperia = SystemInfo.deviceModel.Contains("R800") || SystemInfo.deviceModel.Contains("Z1i");
	}

	// Text helpers: a darker copy of the text, offset by a point, is drawn under it. The style is
	// picked by size, alignment and word wrap, such as "text_small_center" or
	// "text_left_no_word_wrap".
	public static void ShadowText(Rect _rect, string _text, Color _color, bool _center = true)
	{
		DrawShadowedText(_rect, _text, _color, _color * 0.2f, "text", _center ? eTextAlign.TA_CENTER : eTextAlign.TA_LEFT, true, 1);
	}

	public static void ShadowTextSmall(Rect _rect, string _text, Color _color, eTextAlign _align = eTextAlign.TA_LEFT, bool _word_wrap = true, float _scale = 1)
	{
		DrawShadowedText(_rect, _text, _color, _color * 0.2f, "text_small", _align, _word_wrap, _scale);
	}

	public static void ShadowTextSmall2(Rect _rect, string _text, Color _color, eTextAlign _align = eTextAlign.TA_LEFT)
	{
		DrawShadowedText(_rect, _text, _color, _color * 0.2f, "text_small_2", _align, true, 1);
	}

	public static void EmbosedText(Rect _rect, string _text, Color _color, bool _word_wrap = true)
	{
		DrawShadowedText(_rect, _text, _color, _color * 0.2f, "text", eTextAlign.TA_CENTER, _word_wrap, 1);
	}

	public static void EmbosedTextSmall(Rect _rect, string _text, Color _color, Color _emboss_color, bool _word_wrap = true, float _scale = 1)
	{
		DrawShadowedText(_rect, _text, _color, _emboss_color, "text_small", eTextAlign.TA_CENTER, _word_wrap, _scale);
	}

	/// <summary>
	/// The scale grows or shrinks the rect about its centre.
	/// </summary>
	static void DrawShadowedText(Rect _rect, string _text, Color _color, Color _shadow_color, string _style, eTextAlign _align, bool _word_wrap, float _scale)
	{
		_rect = new Rect(_rect.x + _rect.width * (1 - _scale) * 0.5f, _rect.y + _rect.height * (1 - _scale) * 0.5f, _rect.width * _scale, _rect.height * _scale);
		string style = _style + (_align == eTextAlign.TA_LEFT ? "_left" : _align == eTextAlign.TA_CENTER ? "_center" : "_right") + (_word_wrap ? "" : "_no_word_wrap");
		
		Color orig_color = GUI.color;
		_shadow_color.a = _color.a;
		GUI.color = _shadow_color;
		GUI.Label(new Rect(_rect.x + 1, _rect.y + 1, _rect.width, _rect.height), _text, style);
		GUI.color = _color;
		GUI.Label(_rect, _text, style);
		GUI.color = orig_color;
	}
}
