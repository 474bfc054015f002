/*
 * Drives the game's front end as one Unity MonoBehaviour. Awake loads saved progress, the local
 * high score lists and the mission table from PlayerPrefs, and Start files each achievement under
 * its mission. Every OnGUI call draws the faded background, then dispatches on m_menu_type to one
 * screen method. Screens change only by assigning m_menu_type. Setting m_load_level_ix makes the
 * next OnGUI call load that scene, or first play the tutorial pages when InitTutorial switched to
 * MENU_TUTORIAL. Update moves the drag-and-momentum lists, the background fade and a one-time
 * banner download; the three lists share one set of drag fields, which each Init method resets.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity calls Awake, then Start, then Update once per frame and OnGUI once per GUI event, often
/// several times a frame. Anything OnGUI reads on each call, such as m_load_level_ix or
/// m_menu_type, therefore takes effect on the very next event after it is set.
/// </summary>
[System.Serializable]
public class gui_main_menu : MonoBehaviour
{
	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI call. Awake and OnOrientationChangedCR pass
	/// it to FontSet.SetGuiFonts.
	/// </summary>
	public GUISkin	mySkin = null;
	public Texture	hole_texture;
	public GUITexture debug_texture;
	
	/// <summary>
	/// Mission thumbnails that Awake reads by fixed index: entries 0 and 1 of the green, siberia
	/// and egypt arrays and entries 0 to 3 of the sea array. Each array must hold at least that
	/// many elements.
	/// </summary>
	public Texture[] green_textures;
	public Texture[] siberia_textures;
	public Texture[] egypt_textures;
	public Texture[] sea_textures;
	/// <summary>
	/// Pages for GUIHelp in display order. Page 0 is drawn full screen and later pages in a smaller
	/// box. The first-run tutorial starts at page 1 and is skipped when fewer than two pages exist.
	/// OnOrientationChangedCR replaces entries in place with landscape versions loaded by name.
	/// </summary>
	public Texture[] help_screen_textures;
	
	public AudioSource	button_sound;
	public Texture		background_texture;
	public Texture		star_texture;
	public Texture		achievement_locked_icon;
	public Texture		achievement_chest_locked_icon;
	public Texture		achievement_collected_icon;
	public Texture		achievement_uncollected_icon;
	public Texture		mission_gradient_texture;
	public Texture		game_center_icon;
	public Texture		open_feint_icon;
	public Texture		online_score_icon;
	public Texture 		portrait_texture;
	public Texture 		landscape_texture;
	
	/// <summary>
	/// Tint of the stripe behind odd-numbered rows in the per-mission score table and in the online
	/// list.
	/// </summary>
	public Color		color_score_row = new Color(1, 1, 1, 1);
	/// <summary>
	/// Tint of the band drawn behind the Survival column of the per-mission table in GUIScore2.
	/// </summary>
	public Color		color_score_column = new Color(1, 1, 1, 1);

	// notifications:
	public Texture	notification_badge_icon;

	public Texture	settings_icon;
	
	/// <summary>
	/// Fetched from the same GameObject in Awake. It draws the MENU_SETTINGS screen and supplies
	/// the chain and white textures, so a gui_settings component must sit beside this one.
	/// </summary>
	gui_settings m_gui_settings;
	/// <summary>
	/// Fetched from the same GameObject in Awake and used at once to set the skin's fonts. The
	/// result is used without a check, so a FontSet component is required.
	/// </summary>
	FontSet m_font_set;

	/// <summary>
	/// English difficulty labels, drawn directly on the stage screen and used as keys for
	/// translation. The _translated copy starts equal and is overwritten in Awake only when
	/// globals.s_chinese_version is set.
	/// </summary>
	[HideInInspector]
	public static string[] s_difficulty_texts = { "Easy", "Normal", "Hard" };
	[HideInInspector]
	public static string[] s_difficulty_texts_translated = { "Easy", "Normal", "Hard" };
	/// <summary>
	/// Same pairing as the difficulty texts, for the Arcade and Survival mode labels.
	/// </summary>
	[HideInInspector]
	public static string[] s_game_mode_texts = { "Arcade", "Survival" };
	[HideInInspector]
	public static string[] s_game_mode_texts_translated = { "Arcade", "Survival" };

	/// <summary>
	/// Current screen. OnGUI dispatches on it and Update picks from it which list to animate. It
	/// also drives the fade: any value other than MENU_MAINMENU dims the background.
	/// </summary>
	eMenuType	m_menu_type = eMenuType.MENU_MAINMENU;
	/// <summary>
	/// m_load_level_ix stays -1 while the menu runs; any other value makes every following OnGUI
	/// call load that scene, or first finish the tutorial. GUIContinue maps m_arcade_level_ix and
	/// m_survival_level_ix back to mission indices and treats -1 as no saved game for that mode.
	/// </summary>
	int			m_load_level_ix = -1, m_arcade_level_ix = -1, m_survival_level_ix = -1;

	/// <summary>
	/// Mission table built in Awake: ten entries, or seven when globals.s_android_part_2 leaves out
	/// the first three. Each entry holds a scene index and scores per mode and difficulty, and
	/// Start adds its achievements.
	/// </summary>
	MissionData[] m_missions;
	/// <summary>
	/// Keyboard-aware button helper added as a component in Awake. Its Button, ButtonAccept and
	/// ButtonCancel calls are made between BeginKeys and EndKeys on the screens that use them.
	/// </summary>
	GUIMy		m_gui_keys_main;

	[HideInInspector]
	public static bool	s_game_over;

	/// <summary>
	/// m_score_difficulty and m_score_game_mode copy the saved selections in Awake.
	/// m_last_played_game_mode chooses which column GUIContinue marks as recently played.
	/// </summary>
	int			m_score_difficulty, m_score_game_mode = 0, m_last_played_game_mode = 0;

	[HideInInspector]
	public static string s_player_name = "Player", s_player_name_online = string.Empty;

	/// <summary>
	/// s_mission_selected_ix is the m_missions index of the centred list row; every writer keeps it
	/// between 0 and globals.s_last_missions_ix. Missions above s_mission_unlocked_ix are drawn
	/// locked, and a value past the last mission also lifts the Survival lock.
	/// </summary>
	[HideInInspector]
	public static int s_mission_selected_ix = 0, s_mission_unlocked_ix = 0;
	/// <summary>
	/// s_continue_enabled decides whether the main menu offers Continue or New Game in its first
	/// slot, and whether Restart can be clicked. While s_wait_for_orientation_change is true, OnGUI
	/// draws nothing.
	/// </summary>
	[HideInInspector]
	public static bool s_continue_enabled = false, s_initialized, s_show_high_score_msg, s_wait_for_orientation_change;
	/// <summary>
	/// s_new_difficulty_unlocked makes Awake preselect globals.s_unlocked_difficulty, and the stage
	/// screen pulses that button until the player starts or backs out. s_show_difficulty_selection
	/// is a one-shot request: Awake honours it by opening the stage screen and then clears it.
	/// </summary>
	[HideInInspector]
	public static bool s_new_difficulty_unlocked, s_show_difficulty_selection;
	/// <summary>
	/// Static, so they survive any reload of this component and each check starts at most once per
	/// process.
	/// </summary>
	static bool s_piracy_check_done, s_rennetix_check_done;
	/// <summary>
	/// Number of local high score slots per difficulty. The key loops in Awake and GUIDebug and the
	/// trimming after each insert all use it.
	/// </summary>
	private const int s_max_score_cnt = 10;
	/// <summary>
	/// m_fade_alpha is the background's current brightness and m_dest_fade_alpha its target. Update
	/// moves the current value toward the target at 4 units per second.
	/// </summary>
	float m_fade_alpha = 1.0f, m_dest_fade_alpha = 1.0f;

	// online score
	string online_score = string.Empty;
	
	// notifications
	public static bool 	s_notification_try_load_texture = true;
	/// <summary>
	/// Cleared when the player clicks the notification banner.
	/// </summary>
	public static string 	s_push_notification_msg = string.Empty;
	/// <summary>
	/// Drawn at 45% alpha behind the main background, only in standalone landscape mode and only
	/// when set.
	/// </summary>
	Texture 	m_background_texture_blur;
	/// <summary>
	/// Copies of the portrait help pages and background, taken in Awake. OnOrientationChangedCR
	/// uses them to restore the originals, and looks up landscape versions by their names.
	/// </summary>
	Texture[] 	m_orig_help_textures;
	Texture 	m_orig_background_texture;
	/// <summary>
	/// Banner texture fetched by NotificationLoadTextureCR, and the link it opens. The banner shows
	/// only while the texture is set and more than 10 pixels each way, and it is dropped after one
	/// click.
	/// </summary>
	Texture		m_notification_texture = null;
	string			m_notification_link = string.Empty;
	/// <summary>
	/// Realtime of the last difficulty click on the stage screen, used for the
	/// click-again-within-a-second start. The initial -1 means the first click never counts as a
	/// repeat.
	/// </summary>
	float		m_prev_button_click_time = -1;

	/// <summary>
	/// Text of the debug-only button at the top of the main menu, which opens MENU_DEBUG.
	/// </summary>
	public static string s_versions_text = "2013/09/16 ver. 1.0.0";

	// missions select gui list
	int m_list_prev_mouse_pos_y = 0, m_list_start_mouse_pos_y = 0;
	/// <summary>
	/// Drag state shared by the mission, achievement and online score lists. m_list_mouse_down is
	/// set by a press inside the list area, m_list_scrolling once the pointer moves more than 5
	/// pixels, and m_list_was_axis_input while keys or a stick drive the scroll. Only one list
	/// updates at a time, and each Init method clears these fields so momentum never carries from
	/// one list to another.
	/// </summary>
	bool m_list_mouse_down = false, m_list_scrolling = false, m_list_wait_button_up = false, m_list_was_axis_input = false;
	/// <summary>
	/// m_list_scroll_speed has the sign of the last pointer movement in top-down screen pixels per
	/// second and moves the scroll offset the opposite way. It decays every frame and is zeroed at
	/// the scroll limits.
	/// </summary>
	float m_list_scroll_speed = 0, m_prev_shift_delta = 0;
	/// <summary>
	/// Static, so the mission list keeps its offset across scene reloads. The y value is in screen
	/// pixels from the top of the content.
	/// </summary>
	static Vector2 m_list_scroll_pos = Vector2.zero;
	
	// achievements gui list
	int s_mission_select_height = 175;
	/// <summary>
	/// Achievement list offset, static like the mission list's.
	/// </summary>
	static Vector2 m_ach_list_scroll_pos = Vector2.zero;
	/// <summary>
	/// Index into Achievements.s_achievements of the highlighted row, whose Collect button can be
	/// live. It is reset to 0 each time the view opens.
	/// </summary>
	int m_selected_achievement_ix = 0;
	/// <summary>
	/// Time.timeSinceLevelLoad of the last collect, which drives the one-second '+coins' message; 0
	/// means no message is showing. The coin count beside it is the amount that message shows.
	/// </summary>
	float m_collected_achievement_timer = 0;
	int m_collected_achievement_coins = 0;
	
	// missions select scrolling
	float m_start_mouse_pos_y = -666;
	/// <summary>
	/// True while AlignSelectedMission or AlignSelectedMission3 animates the list.
	/// UpdateMissionSelect3 ignores drags and keys meanwhile, and the Start button stays disabled.
	/// </summary>
	bool m_moving = false;
	/// <summary>
	/// Pointer y and selected mission at the moment of a press. On release they tell a short swipe
	/// apart from a real scroll.
	/// </summary>
	float m_mission_select_start_scroll_pos_y = 0;
	int m_mission_ix_start_scroll = 0;
	
	// online score gui list
	static Vector2 m_score_list_scroll_pos = Vector2.zero;
	/// <summary>
	/// Difficulty tab chosen on the local high score screen. GUIScoreRennetix uses it to index
	/// s_score_data directly, so there it must stay 0 to 2.
	/// </summary>
	int score_type = 0;
	/// <summary>
	/// Rows of the online table as PlayerScoreData objects in rank order; the row index plus one is
	/// the rank shown.
	/// </summary>
	UnityScript.Lang.Array m_online_score_data = new UnityScript.Lang.Array();
	/// <summary>
	/// True while an online load runs. It blocks further loads and the Change name button, and
	/// shows Loading....
	/// </summary>
	bool m_inside_loading_score = false;
	/// <summary>
	/// Row index and score of the player's own entry in the online table; -1 means not ranked.
	/// </summary>
	int m_online_score_my_pos = -1, m_online_score_my_score = -1;
	[HideInInspector]
	public static int s_online_score_diff = 0, s_online_score_game_mode = 0;
	/// <summary>
	/// Number of players on the online table, -1 until known. The 'All players' line shows only
	/// when it is above 0.
	/// </summary>
	int m_online_score_total_count = -1;
	bool m_score_posted = false;
	/// <summary>
	/// Online rows are 14.5 GUI units tall, and about 20 fit on screen. The row count also decides
	/// when the more-rows hint shows.
	/// </summary>
	float m_online_score_row_height = 14.5f;
	int m_online_score_row_count = 20;

	[HideInInspector]
	public static string[] s_score_mode_texts = { "Arcade", "Survival", "Arcade\nEndless" };
	// High scores translated:
	[HideInInspector]
	public static string[] s_score_types_texts_4 = { "Easy", "Medium", "Hard", "=Old=" };
	/// <summary>
	/// Tab labels for the online table and for the three-tab local score table.
	/// </summary>
	[HideInInspector]
	public static string[] s_score_types_texts_3 = { "Easy", "Medium", "Hard" };
	[HideInInspector]
	public static string[] s_score_endless_visibility_texts = { "Yes", "No" };
	
	// GUIHelp
	int m_help_screen_ix = 0;
	/// <summary>
	/// Number of GUIHelp calls during which input is ignored after a page appears, so the release
	/// that opened or advanced the help is not counted again.
	/// </summary>
	int m_help_screen_delay_frames_cnt = 5;
	
	// Data
	[System.NonSerialized]
	private static UnityScript.Lang.Array[] s_score_data;
	
	/// <summary>
	/// Builds all menu state before the first frame: flags, components, graphics quality, saved
	/// selections, the local high score lists and the mission table with its stored scores. Start
	/// and every screen read the mission table, so Awake must complete before anything draws.
	/// </summary>
	void Awake()
	{
		s_initialized = true;
		// Only plain GUI calls are made, so the layout pass of OnGUI is switched off.
		useGUILayout = false;
		
		// gui keys component:
		m_gui_keys_main = gameObject.AddComponent( typeof(GUIMy) ) as GUIMy;
		
		m_menu_type = eMenuType.MENU_MAINMENU;
		m_load_level_ix = -1;

		// other components:
		m_gui_settings = GetComponent(typeof(gui_settings)) as gui_settings;
		// Begin in the normal 320-wide coordinate space. GUIMainMenu and GUIHelp switch to the
		// wide space only for their own drawing.
		PlatformUtils.SetWideGui(false);
		m_font_set = GetComponent(typeof(FontSet)) as FontSet;
		m_font_set.SetGuiFonts(mySkin);

		// Target FPS
		if (PlatformUtils.IsStandalone()) Application.targetFrameRate = 60;
		else Application.targetFrameRate = 60;

		// BillingSystem.Init():
		BillingSystem.Init();

		// Resolution:
		if (( !PlatformUtils.IsLandscape() && PlatformUtils.GetScreenHeight() < 500)
			|| (PlatformUtils.IsLandscape() && PlatformUtils.GetScreenWidth() < 500))
			QualitySettings.currentLevel = QualityLevel.Fastest;
		else
			QualitySettings.currentLevel = QualityLevel.Fast;
		
		// normal speed
		Time.timeScale = 1;
		
		// clear save if full game is not purchased but player wants more than first 4 levels:
		if (!BillingSystem.IsBought(BillingSystem.BIT_UNLOCK_FULL_GAME) && PlayerPrefs.GetInt("level_ix", 0) > globals.s_first_mission_level_ix + 1)
		{
			// The saved scene index lies past the first mission's scene and the full game is not
			// bought, so the arcade checkpoint is dropped. For example, with
			// globals.s_first_mission_level_ix at 2, any saved index above 3 is cleared.
			print("level_ix " + PlayerPrefs.GetInt("level_ix", 0));
			globals.ClearCheckpoint(eGameMode.GM_ARCADE);
		}
		// Read after the possible clear, so the Continue button reflects what ClearCheckpoint left
		// in PlayerPrefs.
		s_continue_enabled = PlayerPrefs.HasKey("level_ix");
		
		// fill data:
		globals.s_difficulty = !PlayerPrefs.HasKey("MissionSelectDifficulty") ? 0 : PlayerPrefs.GetInt("MissionSelectDifficulty", 0);
		m_score_difficulty = globals.s_difficulty;
		globals.s_game_mode = !PlayerPrefs.HasKey("MissionSelectGameMode") ? (int)eGameMode.GM_ARCADE : PlayerPrefs.GetInt("MissionSelectGameMode", 0);
		m_score_game_mode = globals.s_game_mode;
		s_mission_unlocked_ix = !PlayerPrefs.HasKey("MissionUnlockedIx") ? 0 : PlayerPrefs.GetInt("MissionUnlockedIx", 0);
		
		globals.s_unlocked_difficulty = !PlayerPrefs.HasKey("unlocked_difficulty") ? 0 : PlayerPrefs.GetInt("unlocked_difficulty", 0);
		// With every mission unlocked, the index is set one past the last mission. That also lifts
		// the Survival lock, which needs s_mission_unlocked_ix above s_last_missions_ix.
		if (globals.s_all_missions_unlocked) s_mission_unlocked_ix = globals.s_last_missions_ix + 1;
		
		// Translated texts:
		if (globals.s_chinese_version)
		{
			// Overwrites the translated label arrays in place. Being static, they stay translated
			// for the rest of the process.
			for (int tt = 0; tt < s_difficulty_texts.Length; ++tt) s_difficulty_texts_translated[tt] = TextsLibrary.LocalizeText(s_difficulty_texts[tt]);
			for (int tt = 0; tt < s_game_mode_texts.Length; ++tt) s_game_mode_texts_translated[tt] = TextsLibrary.LocalizeText(s_game_mode_texts[tt]);
		}

		// score:
		if (s_score_data == null)
		{
			// The lists are static and filled only on the first Awake of the process. Scores added
			// during play therefore survive scene reloads without being read back.
			s_score_data = new UnityScript.Lang.Array[3];
			s_score_data[0] = new UnityScript.Lang.Array();
			s_score_data[1] = new UnityScript.Lang.Array();
			s_score_data[2] = new UnityScript.Lang.Array();
			for (int diff_ix = 0; diff_ix < 3; ++diff_ix)
			{
				for (int slot_ix = 0; slot_ix < s_max_score_cnt; ++slot_ix)
				{
					// Only slots that were ever written are loaded, so a list may hold fewer than
					// s_max_score_cnt entries. Names are not read back per slot, so each loaded
					// entry gets a single space as its name.
					if (PlayerPrefs.HasKey( GetScoreString(slot_ix, diff_ix) ))
					{
						PlayerScoreData new_score = new PlayerScoreData();
						new_score.player_name = " ";
						new_score.score = PlayerPrefs.GetInt( GetScoreString(slot_ix, diff_ix), 0);
						new_score.completed = PlayerPrefs.GetInt( GetScoreCompletedString(slot_ix, diff_ix), 0);
						s_score_data[ diff_ix ].Add( new_score );
					}
				}
			}
		}

		// Missions data:
		int level_ix = globals.s_second_android_sub_version ? globals.s_first_mission_level_ix + 1 : globals.s_first_mission_level_ix + 3;
		
		UnityScript.Lang.Array missions = new UnityScript.Lang.Array();
		MissionData mission_data;

		// When globals.s_android_part_2 is set, missions 0 to 2 are left out. The table then
		// starts at mission name 3, still at the same starting scene index.
		if (!globals.s_android_part_2)
		{

		// Each entry takes a translated name from globals.GetMissionName, one thumbnail, an empty
		// object name and the current scene index.
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(0);
		mission_data.mission_texture = green_textures[0];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;

		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(1);
		mission_data.mission_texture = green_textures[1];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(2);
		mission_data.mission_texture = siberia_textures[0];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		}

		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(3);
		mission_data.mission_texture = siberia_textures[1];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(4);
		mission_data.mission_texture = egypt_textures[0];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;

		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(5);
		mission_data.mission_texture = egypt_textures[1];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;

		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(6);
		mission_data.mission_texture = sea_textures[0];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(7);
		mission_data.mission_texture = sea_textures[1];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(8);
		mission_data.mission_texture = sea_textures[2];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		mission_data = new MissionData();
		mission_data.mission_name = globals.GetMissionName(9);
		mission_data.mission_texture = sea_textures[3];
		mission_data.object_name = string.Empty;
		mission_data.level_ix = level_ix;
		missions.Add( mission_data );
		level_ix += 2;
		
		// Converts the untyped UnityScript array into a typed MissionData array. The order of
		// addition is the on-screen order.
		m_missions = (MissionData[])(missions.ToBuiltin(typeof(MissionData)));
		missions = null;

		// scores
		for (int ix = 0; ix < m_missions.Length; ++ix)
		{
			for (int ix2 = 0; ix2 < 3; ++ix2)
			{
				for (int ix3 = 0; ix3 < 2; ++ix3)
				{
					m_missions[ix].score[ix3, ix2 ] = PlayerPrefs.GetInt( globals.GetScoreID(ix, ix3, ix2), 0 );
					m_missions[ix].kill_percentage[ix3, ix2] = PlayerPrefs.GetInt( globals.GetKillPercentageID(ix, ix3, ix2), 0 );
				}
			}
		}

		// The one-shot flag opens the stage screen directly instead of the main menu. It is
		// cleared so that a later reload shows the main menu again.
		if (s_show_difficulty_selection)
		{
			m_menu_type = eMenuType.MENU_MISSION_SELECT;
			s_show_difficulty_selection = false;
		}

		// Preselects the newly opened difficulty, so the stage screen starts on it.
		if (s_new_difficulty_unlocked) globals.s_difficulty = globals.s_unlocked_difficulty;

		// Backup textures for landscape/portrait change:
		m_orig_background_texture = background_texture;
		// Copies the inspector array element by element. OnOrientationChangedCR later overwrites
		// help_screen_textures in place and needs the originals.
		m_orig_help_textures = new Texture[help_screen_textures.Length];
		for (int ix = 0; ix < help_screen_textures.Length; ++ix) m_orig_help_textures[ix] = help_screen_textures[ix];

		// USER's INIT
		AdsUtils.InitAds();
		Achievements.AuthenticateLocalPlayer();
		GUIMy.ShowCursor();
		GUIMy.HideSystemCursor();
		
		// input
		InputMy.ClearState();
		
		// general/miscs
		if (PlayerPrefs.HasKey("player_coins"))
		{
			// Coins are loaded only when the key exists; otherwise the static count keeps its
			// current value.
			player_controller.s_player_coins = PlayerPrefs.GetInt("player_coins", 0);
		}
		
	}	// eof Awake()
	
	/// <summary>
	/// Runs after every Awake, so m_missions already exists. It files each achievement under its
	/// mission and game mode and flushes cached achievement reports. It also starts the startup
	/// checks at most once per process and starts the music.
	/// </summary>
	void Start()
	{
		// achievements
		if (globals.s_use_achievements)
		{
			// collect 
			AchievementMy new_ach = null;
			// Appends each achievement to m_missions[mission_ix].achievements[mode, n] and bumps
			// that mode's count, so the per-mission lists keep the global order. Achievements
			// whose mission index lies beyond the table are skipped.
			for (int ix = 0; ix < Achievements.s_achievements.Length; ++ix)
			{
				new_ach = Achievements.s_achievements[ix];
				if (new_ach.mission_ix >= m_missions.Length ) continue;
				
				m_missions[new_ach.mission_ix].achievements[ (int)new_ach.game_mode, m_missions[new_ach.mission_ix].achievements_cnt[ (int)new_ach.game_mode ] ] = new_ach;
				m_missions[new_ach.mission_ix].achievements_cnt[ (int)new_ach.game_mode ] = m_missions[new_ach.mission_ix].achievements_cnt[ (int)new_ach.game_mode ] + 1;
			}
			Achievements.ReportScoresCached();
			Achievements.ReportAchievementsCached();
		}
		
		if (globals.s_piracy_check && !s_piracy_check_done) PiracyCheckCR();
		
		// Started as a coroutine that marks itself done at once, so a reload of the menu during
		// its requests does not start a second one.
		if (!s_rennetix_check_done) StartCoroutine( RennetixCheckCR() );
		
		// update volume just in case
		m_gui_settings.RennetixUpdateMusicVolume();
		
		// Play Music
		GameObject music = GameObject.Find("Music");
		if (music && music.audio) music.audio.Play();
	}
	
	public virtual void PiracyCheckCR()
	{
	}
	
	/// <summary>
	/// Startup check that can close the app. It first honours a quit flag stored on an earlier run.
	/// It then asks a remote text file for a short reply code that can set or clear that flag, and
	/// sends the device model until the server answers. Finally it quits if the flag says so.
	/// </summary>
	public virtual IEnumerator RennetixCheckCR()
	{
		bool should_quit = false;
	
		// quit flag stays set once it was received
		s_rennetix_check_done = true;
		// A stored value of 1 means a quit was requested on an earlier run. It applies even when
		// the request below fails.
		int cnt = PlayerPrefs.GetInt("recursive_inc_s_a", 0);
		if (cnt == 1)
		{
			should_quit = true;
		}
	
		// remote control flag:
		WWW www_remote = new WWW("http://www.game-notify.example/notifications/android_2013/notification_a.txt");
		yield return www_remote;
		int remote_code = 0;
		// Only a finished, error-free reply shorter than 10 bytes is used. An empty body, a failed
		// request or a longer page leaves remote_code at 0 and changes nothing.
		if (www_remote != null && www_remote.error == null && www_remote.isDone && www_remote.size != 0 && www_remote.size < 10)
		{
			if (!int.TryParse(www_remote.text, out remote_code)) remote_code = 0;
			
			// One fixed code stores the flag and requests a quit, but only when no flag was stored
			// yet. The other fixed code deletes the flag and cancels the quit, even one set by the
			// stored value above. Any other number, or a reply that is not a number, changes
			// nothing.
			if (remote_code == 6378)
			{
				if (!PlayerPrefs.HasKey("recursive_inc_s_a"))
				{
					PlayerPrefs.SetInt("recursive_inc_s_a", 1);
					should_quit = true;
				}
			}
			else
			if (remote_code == 6379)
			{
				PlayerPrefs.DeleteKey("recursive_inc_s_a");
				should_quit = false;
			}
		}

		// device info
		if (!PlayerPrefs.HasKey("bomb_damage_inc_s_d"))
		{
			// Query-string symbols in the model name become '-' and spaces become '_'; for
			// example, 'Phone X#2' becomes 'Phone_X-2'.
			string device_model = SystemInfo.deviceModel;
			device_model = device_model.Replace("&", "-");
			device_model = device_model.Replace("?", "-");
			device_model = device_model.Replace("'", "-");
			device_model = device_model.Replace("`", "-");
			device_model = device_model.Replace(" ", "_");
			device_model = device_model.Replace("\"", "-");
			device_model = device_model.Replace("%", "-");
			device_model = device_model.Replace("\\", "-");
			device_model = device_model.Replace("#", "-");
			
			string procesor_type = SystemInfo.processorType;
			procesor_type = procesor_type.Replace("&", "-");
			procesor_type = procesor_type.Replace("?", "-");
			procesor_type = procesor_type.Replace("'", "-");
			procesor_type = procesor_type.Replace("`", "-");
			procesor_type = procesor_type.Replace(" ", "_");
			procesor_type = procesor_type.Replace("\"", "-");
			procesor_type = procesor_type.Replace("%", "-");
			procesor_type = procesor_type.Replace("\\", "-");
			procesor_type = procesor_type.Replace("#", "-");

			WWW www_device = new WWW("http://www.game-notify.example/notifications/android_2013/notification_d.php?dt=" + device_model
										+ "&dp=" + BillingSystem.GetCarrierShortName()
										);
			yield return www_device;
			if (www_device != null && www_device.error == null && www_device.isDone && www_device.size != 0 && www_device.size < 10)
			{
				PlayerPrefs.SetInt("bomb_damage_inc_s_d", 1);
			}
		}
		
		// Should I quit?
		if (should_quit)
		{
			// The quit comes only after the device report finishes, so a slow report delays it.
			print("Error #175");
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Runs once per GUI event. It waits out orientation changes and, once a level is chosen, hands
	/// control to the tutorial or the scene loader. Otherwise it draws the faded background and the
	/// current screen, and finally the custom cursor over everything.
	/// </summary>
	void OnGUI()
	{
		// Reapplied on every call, so the custom skin is active for every event whatever changed
		// it since the last one.
		useGUILayout = false;
		GUI.skin = mySkin;
		
		// Wait for rotate...
		if (s_wait_for_orientation_change) return;
		
		// start level
		if (m_load_level_ix != -1)
		{
			// Tutorial:
			if (m_menu_type == eMenuType.MENU_TUTORIAL)
			{
				// The tutorial pages run first. GUIHelp sets m_menu_type to MENU_SUBMENU_RENNETIX
				// after the last page; because m_load_level_ix is still set, the next call takes
				// the other branch and loads the level.
				GUI.Label(PlatformUtils.GuiRect(160, 240, 20, 20), " ");
				// StartCoroutine runs GUIHelp synchronously up to its first yield, so its drawing
				// and input checks happen inside this OnGUI call. A new instance starts on each
				// call.
				StartCoroutine( GUIHelp() );
				GUIMy.RenderCursor();
			}
			else
			{
				// stop music when level is loaded:
				GameObject music = GameObject.Find("Music");
				// The music is stopped and the load requested on every call until the new scene
				// replaces this one. The second argument is true for every scene index below
				// levelCount - 2.
				if (music && music.audio) music.audio.Stop();
				
				globals.LoadLevelMy(m_load_level_ix, m_load_level_ix < (Application.levelCount - 2));
			}
			return;
		}
		
		// clear scene
		GUI.Label(PlatformUtils.GuiRect(160, 240, 20, 20), " ");

		// draw new scene
		if (background_texture)
		if (!PlatformUtils.IsIPhone() || m_menu_type != eMenuType.MENU_MISSION_SELECT)
		{
			Color orig_color = GUI.color;
			
			if (PlatformUtils.IsLandscape())
			{
				if (PlatformUtils.IsStandalone())
				if (m_background_texture_blur)
				{
					// The blurred copy fills the whole screen at 45% alpha behind the 854x480
					// picture and is dimmed with the fade.
					GUI.color = new Color(m_fade_alpha, m_fade_alpha, m_fade_alpha, 0.45f);
					GUI.DrawTexture(PlatformUtils.GuiRectFull(), m_background_texture_blur, ScaleMode.StretchToFill, false);
				}
				
				// Alpha follows the fade: (1 - 0.25) / 0.75 = 1 on the main menu and (0.25 - 0.25)
				// / 0.75 = 0 on any other screen. In landscape the picture therefore vanishes
				// behind submenus, while in portrait it only darkens.
				GUI.color = new Color(m_fade_alpha, m_fade_alpha, m_fade_alpha, (m_fade_alpha - 0.25f) / 0.75f);
				GUI.DrawTexture(PlatformUtils.GuiRectWide(0, 0, 854, 480), background_texture, ScaleMode.StretchToFill, false);
			}
			else
			{
				GUI.color = new Color(m_fade_alpha, m_fade_alpha, m_fade_alpha, 1);
				GUI.DrawTexture(PlatformUtils.GuiRectFull(), background_texture, ScaleMode.StretchToFill, false);
			}
			
			GUI.color = orig_color;
		}

		// MENU_RESTART_GAME draws the same stage screen as MENU_MISSION_SELECT, and
		// GUIMissionSelectRennetix tells the two apart when Start is pressed. MENU_TUTORIAL has no
		// case, because the load branch above handles it.
		switch(m_menu_type)
		{
			// MENU_CONTINUE
			case eMenuType.MENU_CONTINUE:
			GUIContinue();
			break;

			// MENU_MAINMENU
			case eMenuType.MENU_MAINMENU:
			GUIMainMenu();
			break;

			// MENU_MISSION_SELECT
			case eMenuType.MENU_MISSION_SELECT:
			GUIMissionSelectRennetix();
			break;

			// MENU_MISSION_SELECT_DEBUG
			case eMenuType.MENU_MISSION_SELECT_DEBUG:
			GUIMissionSelectRennetixDebug();
			break;

			// MENU_RESTART_GAME
			case eMenuType.MENU_RESTART_GAME:
			GUIMissionSelectRennetix();
			break;

			// MENU_CONFIRM_RESTART_GAME
			case eMenuType.MENU_CONFIRM_RESTART_GAME:
			GUIConfirmRestartGame();
			break;
			
			// MENU_SCORE
			case eMenuType.MENU_SCORE:
			GUIScoreRennetix();
			break;
			
			// MENU_ACHIEVEMENTS
			case eMenuType.MENU_ACHIEVEMENTS:
			GUIAchievements();
			break;
			
			// submenu
			case eMenuType.MENU_SUBMENU_RENNETIX:
			GUISubmenuRennetix();
			break;
			
			// MENU_SETTINGS
			case eMenuType.MENU_SETTINGS:
			m_gui_settings.GUIPlayerSettings();
			break;
			
			// MENU_ENTER_SCORE
			case eMenuType.MENU_ENTER_SCORE:
			GUIEnterScore();
			break;

			// MENU_HELP
			case eMenuType.MENU_HELP:
			// Started again on every call; the help runs as described for the tutorial branch
			// above.
			StartCoroutine( GUIHelp() );
			break;

			// MENU_FULL_VERSION_INFO
			case eMenuType.MENU_FULL_VERSION_INFO:
			GUIFullVersionInfo();
			break;
			
			// MENU_ABOUT
			case eMenuType.MENU_ABOUT:
			GUIAbout();
			break;
			
			// MENU_ONLINE_SCORE
			case eMenuType.MENU_ONLINE_SCORE:
			GUIOnlineScore();
			break;
			
			// MENU_CHANGE_NAME_ONLINE
			case eMenuType.MENU_CHANGE_NAME_ONLINE:
			GUIChangeNameOnline();
			break;
			
			// MENU_DEBUG
			case eMenuType.MENU_DEBUG:
			GUIDebug();
			break;
		}

		// cursor
		GUIMy.RenderCursor();
	}	// eof OnGUI()
	
	/// <summary>
	/// Confirmation dialog over the stage screen before a saved game is discarded. Yes starts the
	/// first mission exactly as Start on the stage screen would, and No returns to the stage screen
	/// in restart mode.
	/// </summary>
	public virtual void GUIConfirmRestartGame()
	{
		// stage selection drawn beneath:
		if (Event.current.type == EventType.Layout || Event.current.type == EventType.Repaint)
		{
			GUIMissionSelectRennetix();
		}

		// background:
		GUIMy.BoxColored(PlatformUtils.GuiRectFull(), new Color(0, 0, 0, 0.85f));
		GUIMy.BoxColored(PlatformUtils.GuiRect(17, 137, 286, 206), new Color(0, 0, 0, 1));
		
		GUI.Box(PlatformUtils.GuiRect(17, 137, 286, 206), string.Empty, new GUIStyle("box_2_dark"));

		GUIMy.Label(PlatformUtils.GuiRect(20, 170, 280, 50), "Are you sure to reset game process?");
		
		// buttons:
		m_gui_keys_main.BeginKeys();
		
		// Clears the unlock highlight, hides ads and stores the chosen difficulty and mode. It
		// then clears the current mode's checkpoint and queues the first mission's scene;
		// InitTutorial may put a tutorial first.
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(30, 260, 100, 50), "Yes"))
		{
			s_new_difficulty_unlocked = false;
			
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			// Start game
			m_load_level_ix = globals.s_first_mission_level_ix + 1;
			PlayerPrefs.SetInt("MissionSelectDifficulty", globals.s_difficulty);
			PlayerPrefs.SetInt("MissionSelectGameMode", globals.s_game_mode);
			globals.ClearCheckpoint( (eGameMode)globals.s_game_mode );
			
			InitTutorial();
		}
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(190, 260, 100, 50), "No"))
		{
			m_menu_type = eMenuType.MENU_RESTART_GAME;
		}
		
		m_gui_keys_main.EndKeys();
		
	}

	/// <summary>
	/// Main menu: a column of buttons hung on chains, with heights derived from the space below the
	/// title, plus an optional notification banner. Buttons only change m_menu_type or queue a
	/// level. When the result is MENU_MISSION_SELECT, InitMissionSelect runs before returning.
	/// </summary>
	public virtual void GUIMainMenu()
	{
		// Five base slots plus one for each feature flag below. The slot count only sets how tall
		// each button is.
		int num_buttons = 5;
		if (globals.s_use_achievements) ++num_buttons;
		if ( globals.s_demo || globals.s_credits_in_mainmenu) ++num_buttons;
		if (!PlatformUtils.IsIPhoneOrIPad()) ++num_buttons;
		if (PlatformUtils.IsPortraitLandsapeChangeAllowed()) ++num_buttons;
		
		// Top of the button column in 320x480 GUI units. Landscape uses a fixed 70 and switches to
		// the wide coordinate space until the end of this method.
		float start_num = PlatformUtils.GetGuiInvYPos( !PlatformUtils.IsIPhone() ? 78 : 68 );
		if (PlatformUtils.IsLandscape())
		{
			start_num = 70;
			PlatformUtils.SetWideGui(true);
		}

		float start_y = start_num;
		// Each slot is split into 70% button and 30% gap. In landscape with seven slots, (480 - 70
		// - 10) / 7 = 57.1, which gives buttons 40 units tall and gaps of 17.1.
		float button_height = (480 - start_y - 10/*bottom offset*/) / num_buttons;
		float button_distance = button_height * 0.3f;
		button_height *= 0.7f;
		
		int button_width = 200;
		int offset_x = 60;
		
		// version
		if (globals.s_debug)
		{
			// Debug builds show a version button pinned to the very top of the screen that opens
			// the debug screen.
			Rect r = PlatformUtils.GuiRect(30, 0, 260, 40);
			r.y = 0;
			if (GUI.Button(r, s_versions_text)) m_menu_type = eMenuType.MENU_DEBUG;
		}

		if (!PlatformUtils.IsLandscape())
		{
			// The chains from the title down to the first button are drawn only in portrait.
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width / 2 - 15, start_y, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - button_width / 2, start_y, 15, 64), m_gui_settings.chain_texture);
		}
		// Small gap between the title and the first button: 10 units, or 5 in the demo.
		start_y += !globals.s_demo ? 10 : 5;

		m_gui_keys_main.BeginKeys();
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width / 2 - 15, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - button_width / 2, start_y + 32, 15, 64), m_gui_settings.chain_texture);

		// CONTINUE
		if (s_continue_enabled && m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "Continue"))
		{
			globals.s_game_mode = 0;
			
			// Queues the arcade checkpoint scene and restores the difficulty saved with it. The
			// level loads on the next OnGUI call with no tutorial, since InitTutorial is not
			// called here.
			m_load_level_ix = globals.LoadCheckpointLevelIndex(eGameMode.GM_ARCADE);
			globals.s_difficulty = PlayerPrefs.GetInt("difficulty" + globals.GetGMSufix() );
			globals.s_load_check_point = true;
			
			// Show Ads:
			if (globals.s_ads_enabled)
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 20, start_y + 0.25f * button_height, 16, 16), hole_texture);
		
		// NEW GAME
		if (!s_continue_enabled && m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "New Game"))
		{
			m_menu_type = eMenuType.MENU_MISSION_SELECT;
			globals.s_game_mode = 0;
			
			// Show Ads:
			if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		start_y += button_height + button_distance;
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width / 2 - 15, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - button_width / 2, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		
		// RESTART ONLY WHEN CONTINUE IS AVAILABLE
		if (s_continue_enabled)
		{
			if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), TextsLibrary.LocalizeText("Restart game")) )
			{
				m_menu_type = eMenuType.MENU_RESTART_GAME;
				globals.s_game_mode = 0;
				
				// Show Ads:
				if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
				{
					AdsUtils.ShowAds();
					AdsUtils.RequestFreshAd();
				}
			}
		} else
		{
			Color orig = GUI.color;
			GUI.color = new Color(0.7f, 0.7f, 0.7f, 1);
			GUI.Box(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), TextsLibrary.LocalizeText("Restart game"), new GUIStyle("button"));
			GUI.color = orig;
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 30, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width / 2 - 15, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - button_width / 2, start_y + 32, 15, 64), m_gui_settings.chain_texture);

		// SCORES
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y , button_width , button_height), "High Scores") )
		{
			// Clears the cached online score text before opening the local table.
			online_score = string.Empty;
			m_menu_type = eMenuType.MENU_SCORE;
			
			// Show Ads:
			if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 30, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		if (globals.s_use_achievements)
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width * 0.35f, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - button_width / 2, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			
			// ACHIEVEMENTS
			if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y, button_width , button_height), "Achievements") )
			{
				InitAchievementsView();
				m_menu_type = eMenuType.MENU_ACHIEVEMENTS;
				
				// Show Ads:
				if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
				{
					AdsUtils.ShowAds();
					AdsUtils.RequestFreshAd();
				}
			}
			
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 30, start_y + 0.4f * button_height, 16, 16), hole_texture);
			start_y += button_height + button_distance;
		}
		
		// Settings
		if (GUI.Button(PlatformUtils.GuiRect(offset_x , start_y , button_height , button_height), settings_icon, new GUIStyle("button_small")) )
		{
			m_menu_type = eMenuType.MENU_SUBMENU_RENNETIX;
		}
		// Exit
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(offset_x + button_height + 10, start_y , button_width - button_height - 10, button_height), "Exit game") )
		{
			// Exit leaves the app only when no other button in this call has changed the screen;
			// otherwise it falls back to the main menu.
			if (m_menu_type == eMenuType.MENU_MAINMENU)// quit
			{
				BillingSystem.ExitApp();
			}
			else m_menu_type = eMenuType.MENU_MAINMENU;
		}
		start_y += button_height + button_distance;
		
		start_y += button_height + button_distance;
		
		m_gui_keys_main.EndKeys();

		// notifications:
		if (m_notification_texture && m_notification_texture.height > 10 && m_notification_texture.width > 10)
		{
			// Default placement is bottom centre, at most the screen's width, scaled from a
			// 768-pixel reference. A 384-pixel-wide texture on a 480-pixel screen gets 480 * 0.5 =
			// 240 pixels, with the height kept to the texture's aspect ratio.
			float notification_width = PlatformUtils.GetScreenWidth() * Mathf.Min(m_notification_texture.width / 768.0f, 1);
			float notification_height = notification_width * m_notification_texture.height / m_notification_texture.width;
			Rect notification_rect = new Rect((PlatformUtils.GetScreenWidth() - notification_width) * 0.5f, PlatformUtils.GetScreenHeight() - notification_height, notification_width, notification_height);

			float aspect;
			// Off iPhone and iPad the default is replaced. In landscape the banner becomes a strip
			// 76 units high centred in the 854-wide space; a 6:1 texture becomes 456 wide at x =
			// 199. In portrait it spans the full width from the top down to the button column. The
			// else belongs to the inner landscape test.
			if (!PlatformUtils.IsIPhoneOrIPad())
			if (PlatformUtils.IsLandscape())
			{
				aspect = 1.0f * m_notification_texture.width / m_notification_texture.height;
				notification_rect = PlatformUtils.GuiRectWide((854 - aspect * 76) * 0.5f, 0, aspect * 76, 76);
			}
			else
			{
				notification_rect = PlatformUtils.GuiRectFull();
				notification_rect.height = PlatformUtils.GuiRect(0, start_num, 1, 1).y;
			}
			
			GUI.DrawTexture(notification_rect, m_notification_texture);
			
			// A transparent button covers the banner. A click hides it for this session, opens its
			// link if one was loaded, and reports the click in the background.
			if (GUI.Button(notification_rect, " ", new GUIStyle("button_hidden_icon")) )
			{
				m_notification_texture = null;
				s_push_notification_msg = string.Empty;
				if (m_notification_link != string.Empty) Application.OpenURL(m_notification_link);
				StartCoroutine( NotificationClickedCR() );
			}
			
			// notification icon:
			if (notification_badge_icon)
			{
				// The badge is 32 units scaled by screen width over 768 (height over 768 on
				// Android) and sits in the banner's top-right corner. On a 480-wide screen it is
				// 20 pixels.
				float badge_scale = PlatformUtils.GetScreenWidth() / 768.0f;
				if (PlatformUtils.IsAndroid()) badge_scale = PlatformUtils.GetScreenHeight() / 768.0f;
				
				notification_rect.x = notification_rect.xMax - 32 * badge_scale;
				notification_rect.width = 32 * badge_scale;
				notification_rect.height = 32 * badge_scale;
				GUI.DrawTexture(notification_rect, notification_badge_icon);
			}
		}

		// Returns to the normal coordinate space for whatever draws next.
		if (PlatformUtils.IsLandscape()) PlatformUtils.SetWideGui(false);
		
		// state changed - init the screen
		if (m_menu_type == eMenuType.MENU_MISSION_SELECT) InitMissionSelect();
		
	}	// eof GUIMainMenu()

	/// <summary>
	/// GUIMainMenu()
	/// </summary>
	public virtual void GUIMainMenuUNUSED()
	{
		// Variant of the main menu with one full-width button per entry: separate Survival,
		// Settings, portrait/landscape switch, Help, and About or Full Version buttons, plus an
		// Exit that quits directly. Each slot uses 90% button and 10% gap.
		int num_buttons = 5;
		if (globals.s_use_achievements) ++num_buttons;
		if ( globals.s_demo || globals.s_credits_in_mainmenu) ++num_buttons;
		if (!PlatformUtils.IsIPhoneOrIPad()) ++num_buttons;
		if (PlatformUtils.IsPortraitLandsapeChangeAllowed()) ++num_buttons;
		
		float start_num = PlatformUtils.GetGuiInvYPos( !PlatformUtils.IsIPhone() ? 78 : 68 );
		if (PlatformUtils.IsLandscape())
		{
			start_num = 70;
			PlatformUtils.SetWideGui(true);
		}

		float start_y = start_num;
		float button_height = (480 - start_y - 10/*bottom offset*/) / num_buttons;
		float button_distance = button_height * 0.1f;
		button_height *= 0.9f;
		
		int button_width = 280;
		int offset_x = PlatformUtils.IsIPhoneOrIPad() ? 20 : 20;
		
		// version
		if (globals.s_debug)
		{
			Rect r = PlatformUtils.GuiRect(0, 0, 320, 40);
			r.x = 0;
			r.y = 0;
			if (GUI.Button(r, s_versions_text)) m_menu_type = eMenuType.MENU_DEBUG;
		}

		if (!PlatformUtils.IsLandscape())
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y, 15, 64), m_gui_settings.chain_texture);
		}
		start_y += !globals.s_demo ? 10 : 5;

		m_gui_keys_main.BeginKeys();
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);

		// CONTINUE
		if (s_continue_enabled && m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "Continue"))
		{
			globals.s_game_mode = 0;
			
			m_load_level_ix = globals.LoadCheckpointLevelIndex(eGameMode.GM_ARCADE);
			globals.s_load_check_point = true;
			
			// Show Ads:
			if (globals.s_ads_enabled)
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 20, start_y + 0.25f * button_height, 16, 16), hole_texture);
		
		// NEW GAME
		if (!s_continue_enabled && m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "New Game"))
		{
			m_menu_type = eMenuType.MENU_MISSION_SELECT;
			globals.s_game_mode = 0;
			
			// Show Ads:
			if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		start_y += button_height + button_distance;
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);

		// NEW MISSION
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "Survival"))
		{
			m_menu_type = eMenuType.MENU_MISSION_SELECT;
			globals.s_game_mode = 1;
			
			// Show Ads:
			if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}

		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 30, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;

		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);

		// SCORES
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y , button_width , button_height), "High Scores") )
		{
			online_score = string.Empty;
			m_menu_type = eMenuType.MENU_SCORE;
			
			// Show Ads:
			if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
			{
				AdsUtils.ShowAds();
				AdsUtils.RequestFreshAd();
			}
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 30, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		if (globals.s_use_achievements)
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			
			// ACHIEVEMENTS
			if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y, button_width , button_height), "Achievements") )
			{
				InitAchievementsView();
				m_menu_type = eMenuType.MENU_ACHIEVEMENTS;
				
				// Show Ads:
				if (globals.s_ads_enabled && PlatformUtils.GuiAdsOffset())
				{
					AdsUtils.ShowAds();
					AdsUtils.RequestFreshAd();
				}
			}
			
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 30, start_y + 0.4f * button_height, 16, 16), hole_texture);
			start_y += button_height + button_distance;
		}
		
		// SETTINGS
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
		
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y , button_width , button_height), "Settings") )
		{
			m_menu_type = eMenuType.MENU_SETTINGS;
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		// CHANGE PORTRAIT/LANDSACPE
		if (PlatformUtils.IsPortraitLandsapeChangeAllowed())
		if (portrait_texture && landscape_texture)
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y + 32, 15, 64), m_gui_settings.chain_texture);
			
			if (PlatformUtils.IsLandscape())
			{
				// Changes the orientation and stores it. OnOrientationChangedCR then blocks
				// drawing until the screen has turned, and reloads fonts and textures.
				if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y , button_width , button_height), new GUIContent("  Portrait", portrait_texture) ) )
				{
					Screen.orientation = ScreenOrientation.Portrait;
					PlayerPrefs.SetInt("xperia_screen_orientation", (int)ScreenOrientation.Portrait);
					StartCoroutine( OnOrientationChangedCR() );
				}
			}
			else if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y , button_width , button_height), new GUIContent("  Landscape", landscape_texture) ) )
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				PlayerPrefs.SetInt("xperia_screen_orientation", (int)ScreenOrientation.LandscapeLeft);
				StartCoroutine( OnOrientationChangedCR() );
			}
			
			start_y += button_height + button_distance;
		}

		// HELP
		if ( globals.s_demo || globals.s_credits_in_mainmenu || !PlatformUtils.IsIPhoneOrIPad())
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y, 15, 64), m_gui_settings.chain_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y, 15, 64), m_gui_settings.chain_texture);
		}

		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y, button_width, button_height), "Help") )
		{
			InitGUIHelp();
			m_menu_type = eMenuType.MENU_HELP;
		}
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 70, start_y + 0.25f * button_height, 16, 16), hole_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		// Full game info / About
		if (globals.s_demo || globals.s_credits_in_mainmenu)
		{
			if (!PlatformUtils.IsIPhoneOrIPad())
			{
				GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 50, start_y, 15, 64), m_gui_settings.chain_texture);
				GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 50, start_y, 15, 64), m_gui_settings.chain_texture);
			}
			
			// Queues the last scene in the build and tells that scene it was opened from the main
			// menu.
			if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y, button_width , button_height), !globals.s_credits_in_mainmenu ? "Full Version Info" : "About" ))
			{
				m_load_level_ix = Application.levelCount - 1;
				gui_victory_finished_game_level.s_from_main_menu = true;
			}
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 70, start_y + 0.6f * button_height, 16, 16), hole_texture);
			start_y += button_height + button_distance;
		}

		// EXIT
		if (!PlatformUtils.IsIPhoneOrIPad())
		{
			if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y , button_width , button_height), "Exit game") )
			{
				Application.Quit();
			}
			
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 60, start_y + 0.25f * button_height, 16, 16), hole_texture);
			
			start_y += button_height + button_distance;
		}
		
		start_y += button_height + button_distance;
		
		m_gui_keys_main.EndKeys();

		// notifications:
		if (m_notification_texture && m_notification_texture.height > 10 && m_notification_texture.width > 10)
		{
			float notification_width = PlatformUtils.GetScreenWidth() * Mathf.Min(m_notification_texture.width / 768.0f, 1);
			float notification_height = notification_width * m_notification_texture.height / m_notification_texture.width;
			Rect notification_rect = new Rect((PlatformUtils.GetScreenWidth() - notification_width) * 0.5f, PlatformUtils.GetScreenHeight() - notification_height, notification_width, notification_height);

			float aspect;
			if (!PlatformUtils.IsIPhoneOrIPad())
			if (PlatformUtils.IsLandscape())
			{
				aspect = 1.0f * m_notification_texture.width / m_notification_texture.height;
				notification_rect = PlatformUtils.GuiRectWide((854 - aspect * 76) * 0.5f, 0, aspect * 76, 76);
			}
			else
			{
				notification_rect = PlatformUtils.GuiRectFull();
				notification_rect.height = PlatformUtils.GuiRect(0, start_num, 1, 1).y;
			}
			
			GUI.DrawTexture(notification_rect, m_notification_texture);
			
			if (GUI.Button(notification_rect, " ", new GUIStyle("button_hidden_icon")) )
			{
				m_notification_texture = null;
				s_push_notification_msg = string.Empty;
				if (m_notification_link != string.Empty) Application.OpenURL(m_notification_link);
				NotificationClickedCR();
			}
			
			// notification icon:
			if (notification_badge_icon)
			{
				float badge_scale = PlatformUtils.GetScreenWidth() / 768.0f;
				if (PlatformUtils.IsAndroid()) badge_scale = PlatformUtils.GetScreenHeight() / 768.0f;
				
				notification_rect.x = notification_rect.xMax - 32 * badge_scale;
				notification_rect.width = 32 * badge_scale;
				notification_rect.height = 32 * badge_scale;
				GUI.DrawTexture(notification_rect, notification_badge_icon);
			}
		}

		if (PlatformUtils.IsLandscape()) PlatformUtils.SetWideGui(false);
		
		// state changed - init the screen
		if (m_menu_type == eMenuType.MENU_MISSION_SELECT) InitMissionSelect();
		
	}	// eof GUIMainMenuUNUSED()
	
	/// <summary>
	/// Clears the shared drag state and snaps the mission list to the nearest row. The coroutine is
	/// started by name so that UpdateMissionSelect3 can stop it by name, since StopCoroutine with a
	/// string only affects coroutines started with a string.
	/// </summary>
	public virtual void InitMissionSelect()
	{
		m_list_mouse_down = false;
		m_list_scrolling = false;
		m_list_wait_button_up = false;
		m_list_scroll_speed = 0;
		m_prev_shift_delta = 0;
		m_list_was_axis_input = false;
		
		StartCoroutine("AlignSelectedMission3");
	}

	/// <summary>
	/// Clears the shared drag state, selects the first achievement and drops any pending collect
	/// message.
	/// </summary>
	public virtual void InitAchievementsView()
	{
		m_list_mouse_down = false;
		m_list_scrolling = false;
		m_list_wait_button_up = false;
		m_list_scroll_speed = 0;
		m_prev_shift_delta = 0;
		m_list_was_axis_input = false;
		
		m_selected_achievement_ix = 0;
		m_collected_achievement_timer = 0;
	}
	
	/// <summary>
	/// Clears the shared drag state; the online list keeps its static scroll offset.
	/// </summary>
	public virtual void InitOnlineScoreView()
	{
		m_list_mouse_down = false;
		m_list_scrolling = false;
		m_list_wait_button_up = false;
		m_list_scroll_speed = 0;
		m_prev_shift_delta = 0;
		m_list_was_axis_input = false;
	}

	/// <summary>
	/// Per-frame input for the mission list while MENU_MISSION_SELECT_DEBUG is shown. Keys and the
	/// wheel step one mission. A touch drag scrolls with momentum, and slow momentum or a release
	/// snaps to the nearest row through AlignSelectedMission3. A short drag steps one mission like
	/// a swipe. Positions are screen pixels measured from the top.
	/// </summary>
	public virtual void UpdateMissionSelect3()
	{
		// Input.mousePosition counts from the bottom of the screen; this flips it to count from
		// the top, like GUI rectangles.
		int mouse_y = (int)(PlatformUtils.GetScreenHeight() - Input.mousePosition.y);
		
		// Scroll limit: the offset of the last row plus 50 units, converted to pixels through
		// PlatformUtils.GuiRect.
		int max_y = (int)PlatformUtils.GuiRect(0, 0, 0, globals.s_last_missions_ix * s_mission_select_height + 50).height;
		// Presses count only inside the band from y 115 to 375 GUI units, which is the visible
		// list.
		Rect selected_rect = PlatformUtils.GuiRect(0, 115, 325, 260);
		
		// change mission
		if (!m_moving) if (InputMy.GetDownKey() || (PlatformUtils.IsStandalone() && Input.GetAxis("Mouse ScrollWheel") < -0.001f)) SetNextMission(true);
		else if (InputMy.GetUpKey()  || (PlatformUtils.IsStandalone() && Input.GetAxis("Mouse ScrollWheel") > 0.001f)) SetNextMission(false);
		
		// button down
		if (Input.GetMouseButtonDown(0) && !(mouse_y <= selected_rect.y || mouse_y >= selected_rect.y + selected_rect.height))
		{
			if (m_moving)
			{
				m_moving = false;
				StopCoroutine("AlignSelectedMission3");
				StopCoroutine("AlignSelectedMission");
			}
			
			if (m_list_scroll_speed != 0) m_list_wait_button_up = true;
			m_list_scroll_speed = 0;
			m_list_scrolling = false;
			m_list_mouse_down = true;
			m_list_prev_mouse_pos_y = mouse_y;
			m_list_start_mouse_pos_y = mouse_y;
			
			m_mission_select_start_scroll_pos_y = mouse_y;
			m_mission_ix_start_scroll = s_mission_selected_ix;
		}
		// A key or wheel step above may have started an alignment; the rest of the input waits
		// until it ends.
		if (m_moving) return;
		
		// Smoothed frame time keeps the fling speed from jumping on a single slow frame.
		float dtt = Time.smoothDeltaTime;
		// move
		if (m_list_mouse_down && !PlatformUtils.IsStandalone())
		{
			if (!m_list_scrolling)
			if (Mathf.Abs(m_list_start_mouse_pos_y - mouse_y) > 5)
			m_list_scrolling = true;
			
			// scroll
			if (m_list_scrolling)
			{
				int shift_delta = (mouse_y - m_list_prev_mouse_pos_y);
				
				// The content follows the pointer: moving down 10 pixels lowers the offset by 10,
				// which brings earlier missions into view.
				m_list_scroll_pos.y += -(shift_delta);
				
				m_list_prev_mouse_pos_y = mouse_y;
				
				// Speed is eased 20% toward the latest frame's rate. Moving 10 pixels in a 1/60 s
				// frame targets 600 px/s, so from rest the speed becomes 120.
				if (dtt != 0)
				m_list_scroll_speed = Mathf.Lerp(m_list_scroll_speed, shift_delta / dtt, 0.2f);
			}
		}
		// slow down
		if (!m_list_mouse_down && m_list_scroll_speed != 0)
		{
			// During a fling the offset keeps moving at the current speed, while the speed loses
			// its own value times dt each frame, roughly e^-t. At that rate 1200 px/s falls under
			// 300 in about 1.4 seconds, and the list then snaps to a row.
			float speed_shift = m_list_scroll_speed * dtt;
			m_list_scroll_pos.y += -speed_shift;
			m_list_scroll_speed -= 1.0f * m_list_scroll_speed * dtt;
			
			if (Mathf.Abs(m_list_scroll_speed) < 300)
			{
				if (!m_moving) StartCoroutine("AlignSelectedMission3");
				m_list_scroll_speed = 0;
			}
		}
		
		// selected mission
		if (m_list_mouse_down || m_list_scroll_speed != 0)
		{
			float list_delta_height = PlatformUtils.GuiRect(0, 0, 0, s_mission_select_height).height;
			s_mission_selected_ix = (int)Mathf.Clamp( Mathf.Round(1.0f * m_list_scroll_pos.y / list_delta_height), 0, globals.s_last_missions_ix);
		}
		
		// limit scroll pos.y
		if (m_list_scroll_pos.y < 0)
		{
			m_list_scroll_pos.y = 0;
			m_list_scroll_speed = 0;
		}
		if (m_list_scroll_pos.y > max_y)
		{
			m_list_scroll_pos.y = max_y;
			m_list_scroll_speed = 0;
		}
		
		// button up
		if (Input.GetMouseButtonUp(0) && m_list_mouse_down)
		{
			float dist = Mathf.Abs(m_mission_select_start_scroll_pos_y - mouse_y);
			if (dist < selected_rect.height * 0.5f && !PlatformUtils.IsStandalone())
			{
				if (!m_moving)
				if (Mathf.Abs(m_list_scroll_speed) <= 300)
				{
					s_mission_selected_ix = m_mission_ix_start_scroll;
					SetNextMission(mouse_y < m_mission_select_start_scroll_pos_y);
				}
				else StartCoroutine("AlignSelectedMission3");
				m_list_scroll_speed = 0;
			}
			else
			{
				if (m_list_scroll_speed == 0) StartCoroutine("AlignSelectedMission3");
			}
			
			m_list_mouse_down = false;
			m_list_wait_button_up = false;
		}
		
	}
	
	/// <summary>
	/// Steps the centred mission by one and animates to it. The index stays within 0 and
	/// s_last_missions_ix, so stepping past either end keeps the current mission and only replays
	/// the animation.
	/// </summary>
	public virtual void SetNextMission(bool _next)
	{
		int result = s_mission_selected_ix;
		if (_next)
		{
			result++;
			if (result > globals.s_last_missions_ix) result = globals.s_last_missions_ix;
		}
		else
		{
			result--;
			if (result < 0) result = 0;
		}
		
		s_mission_selected_ix = result;
		
		StartCoroutine("AlignSelectedMission");
	}

	/// <summary>
	/// Snaps the mission list to the row nearest its current offset over half a second, carrying
	/// the fling speed into the start of the motion. It sets m_moving for its whole run and ends
	/// exactly on the row.
	/// </summary>
	public virtual IEnumerator AlignSelectedMission3()
	{
		m_moving = true;
		
		//start move
		float start_local_pos_y = m_list_scroll_pos.y;
		float start_speed = m_list_scroll_speed;
		float move_timer = 0.5f;
		float inv_timer = 1.0f / move_timer;
		
		// align pos, work with rounded:
		float real_height = PlatformUtils.GuiRect(0, 0, 0, s_mission_select_height).height;
		// Rounds to the nearest row and records it as the selection before moving, so the
		// selection is already right while the animation runs.
		s_mission_selected_ix = (int)Mathf.Clamp( Mathf.Round(1.0f * m_list_scroll_pos.y / real_height), 0, globals.s_last_missions_ix);
		float dest_pos_y = s_mission_selected_ix * real_height;
		
		// When already within one pixel, there is no animation, only the exact final position.
		if (Mathf.Abs(dest_pos_y - m_list_scroll_pos.y) > 1)
		while(move_timer > 0)
		{
			move_timer -= Time.deltaTime;
			start_local_pos_y -= start_speed * Time.deltaTime;
			start_speed -= start_speed * Time.deltaTime;
			
			// SmoothStep goes from the destination at t = 0 to the drifting start at t = 1, and t
			// = move_timer / 0.5 falls from 1 to 0. The list therefore eases from where momentum
			// would carry it into the row.
			m_list_scroll_pos.y = Mathf.SmoothStep(dest_pos_y, start_local_pos_y, inv_timer * move_timer);
			yield return null;
		}
		
		m_list_scroll_pos.y = dest_pos_y;
		m_moving = false;
	}

	/// <summary>
	/// Same easing as AlignSelectedMission3, but toward the row of the already chosen
	/// s_mission_selected_ix, with no rounding and no one-pixel shortcut. SetNextMission uses it
	/// for key, wheel and swipe steps.
	/// </summary>
	public virtual IEnumerator AlignSelectedMission()
	{
		m_moving = true;
		
		//start move
		float start_local_pos_y = m_list_scroll_pos.y;
		float start_speed = m_list_scroll_speed;
		float move_timer = 0.5f;
		float inv_timer = 1.0f / move_timer;
		
		// align pos
		float real_height = PlatformUtils.GuiRect(0, 0, 0, s_mission_select_height).height;
		float dest_pos_y = s_mission_selected_ix * real_height;
		
		while(move_timer > 0)
		{
			move_timer -= Time.deltaTime;
			start_local_pos_y -= start_speed * Time.deltaTime;
			start_speed -= start_speed * Time.deltaTime;
			
			m_list_scroll_pos.y = Mathf.SmoothStep(dest_pos_y, start_local_pos_y, inv_timer * move_timer);
			yield return null;
		}
		
		m_list_scroll_pos.y = dest_pos_y;
		m_start_mouse_pos_y = Input.mousePosition.y;
		
		m_moving = false;
	}	// AlignSelectedMission()
	
	/// <summary>
	/// Per-frame scrolling of the achievement list. Up and down keys or a stick move it, and a
	/// touch drag scrolls with momentum that decays until it falls under 10 px/s. The offset stays
	/// between 0 and the content height less the 400-unit view.
	/// </summary>
	public virtual void UpdateAchievementSelect()
	{
		int mouse_y = (int)(PlatformUtils.GetScreenHeight() - Input.mousePosition.y);
		// Content height: one 60-unit row per achievement plus one spare row, in pixels.
		int max_y = (int)PlatformUtils.GuiRect(0, 0, 0, (Achievements.s_achievements.Length + 1) * 60).height;
		Rect selected_rect = PlatformUtils.GuiRect(0, 30, 320, 400);
		
		// change mission
		float axis_raw = InputMy.GetVerticalAxisRaw();
		// Holding the axis sets the speed to the axis value times the view height, about one
		// visible page per second at full tilt. Letting go stops the list at once instead of
		// coasting.
		if (axis_raw != 0)
		{
			m_list_scrolling = true;
			m_list_scroll_speed = axis_raw * selected_rect.height;
			
			m_list_was_axis_input = true;
		}
		else if (m_list_was_axis_input)
		{
			m_list_was_axis_input = false;
			m_list_scroll_speed = 0;
			m_list_scrolling = false;
		}
		
		// button down
		if (Input.GetMouseButtonDown(0))
		{
			if (m_list_scroll_speed != 0) m_list_wait_button_up = true;
			m_list_scroll_speed = 0;
			m_list_scrolling = false;
			if (!(mouse_y <= selected_rect.y || mouse_y >= selected_rect.y + selected_rect.height))
			{
				m_list_mouse_down = true;
				m_list_prev_mouse_pos_y = mouse_y;
				m_list_start_mouse_pos_y = mouse_y;
			}
		}
		
		
		float dt = Time.deltaTime;
		
		// move
		if (m_list_mouse_down && !PlatformUtils.IsStandalone())
		{
			if (!m_list_scrolling)
				if (Mathf.Abs(m_list_start_mouse_pos_y - mouse_y) > 5)
						m_list_scrolling = true;
			
			// scroll
			if (m_list_scrolling)
			{
				int shift_delta = (mouse_y - m_list_prev_mouse_pos_y);
				
				m_ach_list_scroll_pos.y += -(shift_delta);
				m_list_prev_mouse_pos_y = mouse_y;
				
				if (dt != 0)
				m_list_scroll_speed = Mathf.Lerp(m_list_scroll_speed, shift_delta / dt, 0.2f);
			}
		}
		// slow down
		if (!m_list_mouse_down && m_list_scroll_speed != 0)
		{
			float st = m_list_scroll_speed * dt;
			m_ach_list_scroll_pos.y += -st;
			m_list_scroll_speed -= 1.0f * m_list_scroll_speed * dt;
			
			// The list stops below 10 px/s and stays where it is, with no snapping to rows.
			if (Mathf.Abs(m_list_scroll_speed) < 10)
			m_list_scroll_speed = 0;
		}

		// limit scroll pos.y
		if (m_ach_list_scroll_pos.y < 0)
		{
			m_ach_list_scroll_pos.y = 0;
			m_list_scroll_speed = 0;
		}
		// The largest offset leaves the last page of rows in the view.
		if (m_ach_list_scroll_pos.y > max_y - selected_rect.height)
		{
			m_ach_list_scroll_pos.y = max_y - selected_rect.height;
			m_list_scroll_speed = 0;
		}

		// button up
		if (Input.GetMouseButtonUp(0) && m_list_mouse_down)
		{
			m_list_mouse_down = false;
			m_list_wait_button_up = false;
		}
	}	// eof UpdateAchievementSelect()
	
	/// <summary>
	/// Mission list screen with a difficulty selector above (and a game mode selector when survival
	/// is enabled) and Start and Back below. Each mission is a 175-unit card with its picture, name
	/// bar, best score, kill percentage and achievements. Locked missions, and all missions while
	/// Survival is locked, are darkened and show a hint.
	/// </summary>
	public virtual void GUIMissionSelect2()
	{
		Color orig_color = GUI.color;
		int yy = (globals.s_last_missions_ix + 1) * 50 + 50;

		if (PlatformUtils.IsIPhone())
		GUIMy.Rectangle(PlatformUtils.GuiRect(0, 160, 320, 270));
		else GUI.Box(PlatformUtils.GuiRect(0, 160, 320, 270), string.Empty, new GUIStyle("box_2"));
		
		MissionData mission_data = null;
		Color orig_color2 = GUI.contentColor;
		int mission_name_height = 12;
		
		// Only the cards from one before to two after the centred mission are drawn; the rest of
		// the scroll content stays empty.
		int ix0 = Mathf.Clamp(s_mission_selected_ix - 1, 0, globals.s_last_missions_ix);
		int ix3 = Mathf.Clamp(s_mission_selected_ix + 2, 0, globals.s_last_missions_ix);
		GUIStyle sty = new GUIStyle("button_selected");
		if (PlatformUtils.IsStandalone())
		{
			// button input effect:
			Vector2 prev_list_scroll_pos = m_list_scroll_pos;
			// On a wheel event the offset is nudged for BeginScrollView and then put back, so the
			// wheel never moves the stored offset. UpdateMissionSelect3 handles wheel steps one
			// mission at a time.
			bool std_in = Event.current.type == EventType.ScrollWheel;
			if (std_in) m_list_scroll_pos.y -= 20.0f * Event.current.delta.y;
			
			m_list_scroll_pos = GUI.BeginScrollView(PlatformUtils.GuiRect(0, 165, 317, 260),
			new Vector2(0, m_list_scroll_pos.y),
			PlatformUtils.GuiRect(0, 0, 320, (globals.s_last_missions_ix + 1) * s_mission_select_height +80));
			
			// button input effect:
			if (std_in) m_list_scroll_pos = prev_list_scroll_pos;
		}
		else GUI.BeginScrollView(PlatformUtils.GuiRect(0, 165, 325, 260),
			new Vector2(0, m_list_scroll_pos.y),
			PlatformUtils.GuiRect(0, 0, 320, (globals.s_last_missions_ix + 1) * s_mission_select_height +80),
			new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
		
		// With globals.s_chinese_version set in landscape, the name bar text moves down 4 units;
		// after the list it is set back to 0.
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 4;
			sty.contentOffset = content_offset;
		}

		// Survival stays locked until every mission has been unlocked, that is until
		// s_mission_unlocked_ix passes s_last_missions_ix.
		bool survival_locked = (globals.s_game_mode == 1 && s_mission_unlocked_ix <= globals.s_last_missions_ix);
		for (int ix = ix0; ix <= ix3; ++ix)
		{
			mission_data = m_missions[ix];
			if (!mission_data.mission_texture)
			{
				continue;
			}
			
			bool locked = ix > s_mission_unlocked_ix;
			float color_value = ix == s_mission_selected_ix ? 1.0f : 1.0f;
			GUI.color = new Color(color_value, color_value, color_value, 1.0f);
			
			// The name bar sits at the bottom of the card, 177 units below its top, while the
			// picture spans 145 units starting at 40.
			GUIMy.Box(PlatformUtils.GuiRect(1, ix * s_mission_select_height + 40 + 140 - 3, 318, 36), mission_data.mission_name, sty );
			
			// Locked cards draw the picture at a quarter of full brightness; the colour is
			// restored before the frame is outlined.
			if (locked || survival_locked)
			GUI.color = new Color(0.25f, 0.25f, 0.25f, 1);
			GUI.DrawTexture(PlatformUtils.GuiRect(4, ix * s_mission_select_height + 40, 312, 145), mission_data.mission_texture, ScaleMode.StretchToFill, false);
			
			if (locked || survival_locked) GUI.color = new Color(color_value, color_value, color_value, 1.0f);
			GUIMy.Rectangle(PlatformUtils.GuiRect(4, ix * s_mission_select_height + 40, 312, 145));
			
			// Mission info
			if (!survival_locked && !locked && !globals.s_chinese_version)
			globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, ix * s_mission_select_height + 40 + 4, 320 - mission_name_height - 5, mission_name_height), "Score: " + m_missions[ix].score[globals.s_game_mode, globals.s_difficulty].ToString()
			+ "       Kill Percentage: " + m_missions[ix].kill_percentage[globals.s_game_mode, globals.s_difficulty].ToString() + "%", new Color(2, 2, 2, 2) * color_value);
			
			// The first else belongs to the achievements test and the second to the lock test.
			// Unlocked cards list their achievements or a hint. Locked cards show a large lock
			// icon and, for the Survival lock, a centred hint.
			if (!survival_locked && !locked)
			if (globals.s_use_achievements)
			{
				// achievements
				AchievementMy new_ach = null;
				int row_ix = 1;
				int num_collected = 0;
				int completed_ix = -1;
				
				// One 12-unit row per achievement of this mode sits under the score line. Done
				// achievements get a bright star over a dark shadow and the text_2 wording in
				// orange; open ones get a dim star and text_1.
				for (int i = 0; i < m_missions[ix].achievements_cnt[ globals.s_game_mode]; ++i)
				{
					new_ach = m_missions[ix].achievements[globals.s_game_mode, i];

					int row_y = ix * s_mission_select_height + 40 + 4 + row_ix * mission_name_height;
					if (new_ach.done)
					{
						GUI.color = new Color(0, 0, 0, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(1, 1, 1, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(10, row_y, mission_name_height, mission_name_height), star_texture);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_2, new Color(1.5f, 0.9f, 0, 2) * color_value);
						completed_ix = i;
					}
					else
					{
						GUI.color = new Color(0.3f, 0.3f, 0.3f, 0.75f) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(color_value, color_value, color_value, 1);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_1, new Color(2, 2, 2, 2) * color_value);
					}
					
					// inc row ix
					row_ix++;
				}
			}
			else
			{
				int row_y = ix * s_mission_select_height + 40 + 4 + 1 * mission_name_height;
				globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), "Complete mission in Arcade mode to unlock", new Color(2, 2, 2, 2) * color_value);
				
				GUI.DrawTexture(PlatformUtils.GuiRectNS(96, ix * s_mission_select_height + 40 + 8, 128, 128), achievement_locked_icon);
			}
			else
			{
				int row_y = ix * s_mission_select_height + 40;
				if (survival_locked) globals.ShadowTextSmall2(PlatformUtils.GuiRect(10, row_y + 4, 300, mission_name_height), "Complete all missions in Arcade mode to unlock", new Color(2, 2, 2, 2) * color_value, eTextAlign.TA_CENTER);
				
				GUI.DrawTexture(PlatformUtils.GuiRect(10 + 86, row_y + 6 + 8, 128, 128), achievement_locked_icon);
			}

			GUI.color = orig_color;
		}	// for

		GUI.EndScrollView();
		
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 0;
			sty.contentOffset = content_offset;
		}
		
		// conts
		mission_data = m_missions[s_mission_selected_ix];
		
		// Gradient strips mark the top and bottom of the view. On standalone they stop 25 units
		// short of the right edge, where the visible scrollbar is.
		if (PlatformUtils.IsStandalone())
		{
			Rect scrool_rect = PlatformUtils.GuiRect(3, 163, 314, 43);
			scrool_rect.width = scrool_rect.width - 25;
			GUI.DrawTexture(scrool_rect, mission_gradient_texture);
			scrool_rect = PlatformUtils.GuiRect(3, 163+263, 314, -(43+11));
			scrool_rect.width = scrool_rect.width - 25;
			GUI.DrawTexture(scrool_rect, mission_gradient_texture);
		}
		else
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(3, 163, 314, 43), mission_gradient_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(3, 163+263, 314, -(43+11)), mission_gradient_texture);
		}
			
		// difficulty:
		
		if (globals.s_use_survival)
		{
			GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 80), string.Empty, new GUIStyle("box_2"));
			globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 0, 320, 40), "Difficulty", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
			globals.s_difficulty = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 30, 320, 50), globals.s_difficulty, s_difficulty_texts_translated, 3, new GUIStyle("button_small"));
			GUI.DrawTexture(PlatformUtils.GuiRect(117, 42, 16, 16), hole_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(227, 58, 16, 16), hole_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(295, 45, 16, 16), hole_texture);

			// Game mode:
			GUI.Box(PlatformUtils.GuiRect(0, 80, 320, 80), string.Empty, new GUIStyle("box_2"));
			globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 82, 320, 40), "Game Mode", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
			
			if (GUI.Button(PlatformUtils.GuiRect(1, 110, 158, 50), s_game_mode_texts_translated[0], new GUIStyle(globals.s_game_mode != 0 ? "button_small" : "button_small_focused") ) )
			{
				globals.s_game_mode = (int)eGameMode.GM_ARCADE;
			}

			// Survival stays selectable while locked and only gains a lock icon; the Start button
			// below refuses a locked selection.
			if (s_mission_unlocked_ix <= globals.s_last_missions_ix)
			{
				// game mode locked
				if (GUI.Button(PlatformUtils.GuiRect(161, 110, 158, 50), new  GUIContent(" " + s_game_mode_texts_translated[1], achievement_locked_icon), new GUIStyle( (globals.s_game_mode != 1) ? "button_small" : "button_small_focused") ) )
				{
					globals.s_game_mode = (int)eGameMode.GM_SURVIVE;
				}
			} else
			if (GUI.Button(PlatformUtils.GuiRect(161, 110, 158, 50), s_game_mode_texts_translated[1], new GUIStyle( (globals.s_game_mode != 1) ? "button_small" : "button_small_focused") ) )
			{
				globals.s_game_mode = (int)eGameMode.GM_SURVIVE;
			}
		}
		else
		{
			GUI.Box(PlatformUtils.GuiRect(0, 80, 320, 80), string.Empty, new GUIStyle("box_2"));
			globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 80, 320, 40), "Difficulty", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
			
			GUIStyle difficulty_style = new GUIStyle("button_small");
			if (globals.s_chinese_version)
			if (PlatformUtils.IsLandscape())
			{
				Vector2 content_offset = difficulty_style.contentOffset;
				content_offset.y = 4;
				difficulty_style.contentOffset = content_offset;
			}
			globals.s_difficulty = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 110, 320, 50), globals.s_difficulty, s_difficulty_texts_translated, 3, difficulty_style);
			
			// Left and right keys step the difficulty, kept between 0 and 2.
			if (m_gui_keys_main.GetKeyDown(KeyCode.LeftArrow)) { if (globals.s_difficulty > 0) globals.s_difficulty--; }
			else
			if (m_gui_keys_main.GetKeyDown(KeyCode.RightArrow)) { if (globals.s_difficulty < 2) globals.s_difficulty++; }
			
			GUI.DrawTexture(PlatformUtils.GuiRect(117, 122, 16, 16), hole_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(227, 138, 16, 16), hole_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(295, 125, 16, 16), hole_texture);
		}
		
		// play now
		GUI.Box(PlatformUtils.GuiRect(0, 430, 320, 50), string.Empty, new GUIStyle("box_2"));
		
		// disable start if scrolling mission
		if (m_list_scroll_speed != 0 || m_moving || m_list_mouse_down || survival_locked
			|| s_mission_selected_ix > s_mission_unlocked_ix
			) GUI.enabled = false;
		// Starting stores the difficulty and mode, clears that mode's checkpoint and queues the
		// mission's scene; InitTutorial may put the tutorial first.
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(170, 430, 140, 50), "Start") )
		{
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			// Start game
			m_load_level_ix = mission_data.level_ix;
			
			PlayerPrefs.SetInt("MissionSelectDifficulty", globals.s_difficulty);
			
			PlayerPrefs.SetInt("MissionSelectGameMode", globals.s_game_mode);
			globals.ClearCheckpoint( (eGameMode)globals.s_game_mode );
			InitTutorial();
		}
		GUI.enabled = true;
		
		// back button
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(10, 430, 140, 50), "Back") )
		{
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			m_menu_type = eMenuType.MENU_MAINMENU;
		}
		
	}	// eof GUIMissionSelect2()
	
	// submenu
	public virtual void GUISubmenuRennetix()
	{
		// Options submenu with Settings, Help and About on a grey panel, plus Back to the main
		// menu, which also hides ads. Buttons are 63 units tall with 7-unit gaps, so the panel is
		// (63 + 7) * 3 + 40 = 250 units high.
		Color orig_color = GUI.color;
		
		int num_buttons = 3;
		
		float start_num = PlatformUtils.GetGuiInvYPos( !PlatformUtils.IsIPhone() ? 78 : 68 );
		
		float start_y = 120;
		float button_height = 70;
		float button_distance = button_height * 0.1f;
		button_height *= 0.9f;
		
		int button_width = 280;
		int offset_x = 20;
		
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		
		GUI.Box(PlatformUtils.GuiRect(5, start_y - 20, 310, (button_height + button_distance) * num_buttons + 20+20), string.Empty, new GUIStyle("box_2_gray_75"));
		start_y += 0;
		
		// Settings
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width , button_height), "Settings" ))
		{
			m_menu_type = eMenuType.MENU_SETTINGS;
		}
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		// Help
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height), "Help" ))
		{
			InitGUIHelp();
			m_menu_type = eMenuType.MENU_HELP;
		}
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 70, start_y + 0.25f * button_height, 16, 16), hole_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;

		// About
		if (m_gui_keys_main.Button(PlatformUtils.GuiRect(offset_x , start_y , button_width , button_height), "About" ))
		{
			m_menu_type = eMenuType.MENU_ABOUT;
		}
		start_y += button_height + button_distance;

		// Back
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(offset_x, 420, button_width, 50), "Back" ))
		{
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			m_menu_type = eMenuType.MENU_MAINMENU;
		}
		
		GUI.color = orig_color;
		
	}	// eof GUISubmenuRennetix()
	
	// about
	public virtual void GUIAbout()
	{
		// About page: six lines of embossed text 40 units apart, and Back to the submenu. For one
		// carrier, unless BillingSystem.s_3net is set, the lines start at y 10 instead of 100 and
		// a fixed disclaimer text follows them.
		Color orig_color = GUI.color;
		
		int num_buttons = 3;
		
		float start_num = PlatformUtils.GetGuiInvYPos( !PlatformUtils.IsIPhone() ? 78 : 68 );
		
		float start_y = 200;
		float button_height = 70;
		float button_distance = button_height * 0.1f;
		button_height *= 0.9f;
		
		int button_width = 280;
		int offset_x = 20;
		
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		
		Color emboss_color = new Color(1 / 20.0f, 5 / 20.0f, 5 / 20.0f, 1);
		float text_scale = 1 - 0.05f;
		
		float ff = 40;

		if (BillingSystem.s_carrier == BillingSystemCarrier.BSC_CHINA_TELECOM && !BillingSystem.s_3net) start_y = 10; else start_y = 100;
		
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("Version number:") + " 1.0.1", new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("Content provider"), new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("Website:") + " www.publisher.example", new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("email:") + " support@publisher.example", new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("Customer service number:") + " 400-555-0100", new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(0, start_y, 320, ff), TextsLibrary.LocalizeText("Customer service contact:") + " 10000000", new Color(1, 1, 1, 1), emboss_color, false, text_scale);
		start_y += ff;

		if (BillingSystem.s_carrier == BillingSystemCarrier.BSC_CHINA_TELECOM && !BillingSystem.s_3net)
		globals.EmbosedTextSmall(PlatformUtils.GuiRect(-20, start_y, 320 + 40, ff*4), "免责申明如下:\n本游戏的版权归\n示例发行商所有,\n游戏中的文字、图片等内容均为\n游戏版权所有者的个人态度或立场,\n中国电信对此不承担任何法律责任.", new Color(1, 1, 1, 1), emboss_color, false, 0.85f);
		start_y += 0;
		
		// Back
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(offset_x, 420, button_width, 50), "Back" ))
		{
			m_menu_type = eMenuType.MENU_SUBMENU_RENNETIX;
		}
		
		GUI.color = orig_color;
		
	}	// eof GUIAbout()
	
	// missions
	public virtual void GUIMissionSelectRennetix()
	{
		// Stage screen with three difficulty buttons, Start and Back. Difficulties above
		// globals.s_unlocked_difficulty show a lock icon and ignore clicks, and a newly unlocked
		// one pulses. Clicking the selected difficulty again within a second starts the game just
		// as Start does. In restart mode, Start opens the confirmation screen instead.
		Color orig_color = GUI.color;
		
		int num_buttons = 3;
		
		float start_num = PlatformUtils.GetGuiInvYPos( !PlatformUtils.IsIPhone() ? 78 : 68 );
		
		float start_y = 120;
		float button_height = 70;
		float button_distance = button_height * 0.1f;
		button_height *= 0.9f;
		
		int button_width = 280;
		int offset_x = 20;
		
		bool prev_focus = false;
		
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));

		GUI.Box(PlatformUtils.GuiRect(5, start_y - 20, 310, 240), string.Empty, new GUIStyle("box_2_gray_75"));
		start_y += 0;
		
		if (m_prev_button_click_time + 1 <= Time.realtimeSinceStartup)
		{
			prev_focus = false;
		}
		Rect button0_rect = PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height);
		string button0_text = s_difficulty_texts[0];
		string button0_style;
		if (globals.s_difficulty == 0)
		{
			button0_style = "button_focused";
		}
		else button0_style = "button";
		// A click on the already selected difficulty within one second of the previous click
		// starts the game; otherwise the click time is recorded. Selecting Normal at t = 5.0 and
		// clicking it again at t = 5.6 starts the game, while clicking again at t = 6.2 only
		// records the time.
		if (GUIMy.ButtonStatic(button0_rect, button0_text, button0_style))
		{
			if (globals.s_difficulty == 0 && !(m_prev_button_click_time + 1 <= Time.realtimeSinceStartup))
			{
				prev_focus = true;
			}
			else
			{
				m_prev_button_click_time = Time.realtimeSinceStartup;
			}
			globals.s_difficulty = 0;
		}
		start_y += button_height + button_distance;
		
		
		// PingPong sweeps from 0 to 1 and back every two seconds, so green and blue swing between
		// 0.7 and 1.0 and the newly unlocked button pulses red. The tint is applied only in
		// repaint events.
		float unlock_pulse = Mathf.PingPong(Time.timeSinceLevelLoad, 1.0f) * 0.3f + 0.7f;
		// unlocked hightlight:
		if (s_new_difficulty_unlocked)
		{
			if (globals.s_unlocked_difficulty == 1 && Event.current.type == EventType.Repaint)
				GUI.color = new Color(1, unlock_pulse, unlock_pulse, 1);
		}

		if (m_prev_button_click_time + 1 <= Time.realtimeSinceStartup)
		{
			prev_focus = false;
		}
		Rect button1_rect = PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height);
		string button1_text = s_difficulty_texts[1];
		string button1_style;
		if (globals.s_difficulty == 1)
		{
			button1_style = "button_focused";
		}
		else button1_style = "button";
		// The button is evaluated first, so a click on a locked difficulty is still reported by
		// ButtonStatic but changes nothing.
		if (GUIMy.ButtonStatic(button1_rect, button1_text, button1_style) && globals.s_unlocked_difficulty >= 1)
		{
			if (globals.s_difficulty == 1 && !(m_prev_button_click_time + 1 <= Time.realtimeSinceStartup))
			{
				prev_focus = true;
			}
			else
			{
				m_prev_button_click_time = Time.realtimeSinceStartup;
			}
			globals.s_difficulty = 1;
		}
		
		// A lock icon covers the left end of the button while that difficulty is unavailable.
		if (globals.s_unlocked_difficulty < 1)
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 20, start_y, button_height, button_height), achievement_locked_icon);
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		GUI.color = orig_color;
		// unlocked hightlight:
		if (s_new_difficulty_unlocked)
		{
			if (globals.s_unlocked_difficulty == 2 && Event.current.type == EventType.Repaint)
				GUI.color = new Color(1, unlock_pulse, unlock_pulse, 1);
		}

		if (m_prev_button_click_time + 1 <= Time.realtimeSinceStartup)
		{
			prev_focus = false;
		}
		Rect button2_rect = PlatformUtils.GuiRect(offset_x, start_y, button_width, button_height);
		string button2_text = s_difficulty_texts[2];
		string button2_style;
		if (globals.s_difficulty == 2)
		{
			button2_style = "button_focused";
		}
		else button2_style = "button";
		if (GUIMy.ButtonStatic(button2_rect, button2_text, button2_style) && globals.s_unlocked_difficulty >= 2)
		{
			if (globals.s_difficulty == 2 && !(m_prev_button_click_time + 1 <= Time.realtimeSinceStartup))
			{
				prev_focus = true;
			}
			else
			{
				m_prev_button_click_time = Time.realtimeSinceStartup;
			}
			globals.s_difficulty = 2;
		}
		
		if (globals.s_unlocked_difficulty < 2)
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 20, start_y, button_height, button_height), achievement_locked_icon);
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + button_width - 40, start_y + 0.6f * button_height, 16, 16), hole_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(offset_x + 20, start_y + 0.3f * button_height, 16, 16), hole_texture);
		start_y += button_height + button_distance;
		
		
		GUI.color = orig_color;
		
		
		// header:
		globals.ShadowText(PlatformUtils.GuiRect(0, 20, 320, 40), "Stage", new Color(2, 2, 2, 2), true);
		// The banner uses the same pulse as the unlocked button.
		if (s_new_difficulty_unlocked) globals.ShadowText(PlatformUtils.GuiRect(0, 360, 320, 40), "New stage unlocked!", new Color(1, unlock_pulse, unlock_pulse, 1), true);

		// Start
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(170, 420, 140, 50), "Start" ) || prev_focus)
		{
			// Restart mode asks for confirmation first; returning here skips queuing the level.
			if (m_menu_type == eMenuType.MENU_RESTART_GAME)
			{
				// Confirm it:
				m_menu_type = eMenuType.MENU_CONFIRM_RESTART_GAME;
				return;
			}
			
			s_new_difficulty_unlocked = false;
			
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			// Start game
			m_load_level_ix = globals.s_first_mission_level_ix + 1;
			PlayerPrefs.SetInt("MissionSelectDifficulty", globals.s_difficulty);
			PlayerPrefs.SetInt("MissionSelectGameMode", globals.s_game_mode);
			globals.ClearCheckpoint( (eGameMode)globals.s_game_mode );
			
			InitTutorial();
		}
		
		// Back from confirmation mode returns to restart mode. From the other modes it clears the
		// unlock highlight, hides ads and returns to the main menu.
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(10, 420, 140, 50), "Back" ))
		{
			// Game restart:
			if (m_menu_type == eMenuType.MENU_CONFIRM_RESTART_GAME)
			{
				m_menu_type = eMenuType.MENU_RESTART_GAME;
				return;
			}
			
			s_new_difficulty_unlocked = false;
			
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			m_menu_type = eMenuType.MENU_MAINMENU;
		}
		
		GUI.color = orig_color;
		
	}	// eof GUIMissionSelectRennetix()
	
	/// <summary>
	/// Debug mission picker: the same card list as GUIMissionSelect2, with every mission shown
	/// unlocked, a mode and difficulty caption and a difficulty grid. Start queues the centred
	/// mission's scene and clears its checkpoint without saving the selection.
	/// </summary>
	public virtual void GUIMissionSelectRennetixDebug()
	{
		int max_mission_ix = BillingSystem.IsBought(BillingSystem.BIT_UNLOCK_FULL_GAME) ? s_mission_unlocked_ix : 0;
		
		Color orig_color = GUI.color;
		int yy = (globals.s_last_missions_ix + 1) * 50 + 50;
		
		// Sets a vertical GUI offset from the scaled height of -50 units; it is set back to 0 at
		// the end of the method.
		PlatformUtils.SetGuiOffsetY(PlatformUtils.GuiRect(0,0,10,-50).height);

		GUI.Box(PlatformUtils.GuiRect(0, 100, 320, 60), string.Empty, new GUIStyle("box_2"));
		globals.EmbosedText(PlatformUtils.GuiRect(0,100,320,60), globals.GetGameModeAndDifficultyText(), new Color(0.2f, 0.10f, 0.05f, 1), false);
		
		GUI.Box(PlatformUtils.GuiRect(0, 160, 320, 270), string.Empty, new GUIStyle("box_2"));
		
		MissionData mission_data = null;
		Color orig_color2 = GUI.contentColor;
		int mission_name_height = 12;
		
		int ix0 = Mathf.Clamp(s_mission_selected_ix - 1, 0, globals.s_last_missions_ix);
		int ix3 = Mathf.Clamp(s_mission_selected_ix + 2, 0, globals.s_last_missions_ix);
		GUIStyle sty = new GUIStyle("button_selected");
		if (PlatformUtils.IsStandalone())
		{
			// button input effect:
			Vector2 prev_list_scroll_pos = m_list_scroll_pos;
			bool std_in = Event.current.type == EventType.ScrollWheel;
			if (std_in) m_list_scroll_pos.y -= 20.0f * Event.current.delta.y;
			
			m_list_scroll_pos = GUI.BeginScrollView(PlatformUtils.GuiRect(0, 165, 317, 260),
			new Vector2(0, m_list_scroll_pos.y),
			PlatformUtils.GuiRect(0, 0, 320, (globals.s_last_missions_ix + 1) * s_mission_select_height +80));
			
			// button input effect:
			if (std_in) m_list_scroll_pos = prev_list_scroll_pos;
		}
		else GUI.BeginScrollView(PlatformUtils.GuiRect(0, 165, 325, 260),
			new Vector2(0, m_list_scroll_pos.y),
			PlatformUtils.GuiRect(0, 0, 320, (globals.s_last_missions_ix + 1) * s_mission_select_height +80),
			new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
		
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 4;
			sty.contentOffset = content_offset;
		}
		
		bool survival_locked = false;
		for (int ix = ix0; ix <= ix3; ++ix)
		{
			mission_data = m_missions[ix];
			if (!mission_data.mission_texture)
			{
				continue;
			}
			
			bool locked = false;
			float color_value = ix == s_mission_selected_ix ? 1.0f : 1.0f;
			GUI.color = new Color(color_value, color_value, color_value, 1.0f);
			
			GUIMy.Box(PlatformUtils.GuiRect(1, ix * s_mission_select_height + 40 + 140 - 3, 318, 36), mission_data.mission_name, sty );
			
			if (locked)
				GUI.color = new Color(0.25f, 0.25f, 0.25f, 1);
			GUI.DrawTexture(PlatformUtils.GuiRect(4, ix * s_mission_select_height + 40, 312, 145), mission_data.mission_texture, ScaleMode.StretchToFill, false);
			
			if (locked) GUI.color = new Color(color_value, color_value, color_value, 1.0f);
			GUIMy.Rectangle(PlatformUtils.GuiRect(4, ix * s_mission_select_height + 40, 312, 145));
			
			// Mission info
			if (!locked && !globals.s_chinese_version)
			globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, ix * s_mission_select_height + 40 + 4, 320 - mission_name_height - 5, mission_name_height), "Score: " + m_missions[ix].score[globals.s_game_mode, globals.s_difficulty].ToString()
			+ "       Kill Percentage: " + m_missions[ix].kill_percentage[globals.s_game_mode, globals.s_difficulty].ToString() + "%", new Color(2, 2, 2, 2) * color_value);
			
			if (!locked)
			if (globals.s_use_achievements)
			{
				// achievements
				AchievementMy new_ach = null;
				int row_ix = 1;
				int num_collected = 0;
				int completed_ix = -1;

				for (int i = 0; i < m_missions[ix].achievements_cnt[ globals.s_game_mode]; ++i)
				{
					new_ach = m_missions[ix].achievements[globals.s_game_mode, i];

					int row_y = ix * s_mission_select_height + 40 + 4 + row_ix * mission_name_height;
					if (new_ach.done)
					{
						GUI.color = new Color(0, 0, 0, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(1, 1, 1, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(10, row_y, mission_name_height, mission_name_height), star_texture);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_2, new Color(1.5f, 0.9f, 0, 2) * color_value);
						completed_ix = i;
					}
					else
					{
						GUI.color = new Color(0.3f, 0.3f, 0.3f, 0.75f) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(color_value, color_value, color_value, 1);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_1, new Color(2, 2, 2, 2) * color_value);
					}
					
					// inc row ix
					row_ix++;
				}
			}
			else
			{
				int row_y = ix * s_mission_select_height + 40 + 4 + 1 * mission_name_height;
				globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), "Complete mission in Arcade mode to unlock", new Color(2, 2, 2, 2) * color_value);
				
				GUI.DrawTexture(PlatformUtils.GuiRectNS(96, ix * s_mission_select_height + 40 + 8, 128, 128), achievement_locked_icon);
			}
			else
			{
				int row_y = ix * s_mission_select_height + 40;
				if (locked) globals.ShadowTextSmall2(PlatformUtils.GuiRect(10, row_y + 4, 300, mission_name_height), "Complete all missions in Arcade mode to unlock", new Color(2, 2, 2, 2) * color_value, eTextAlign.TA_CENTER);
				
				GUI.DrawTexture(PlatformUtils.GuiRect(10 + 86, row_y + 6 + 8, 128, 128), achievement_locked_icon);
			}

			GUI.color = orig_color;
		}	// for

		GUI.EndScrollView();
		
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 0;
			sty.contentOffset = content_offset;
		}
		
		// conts
		mission_data = m_missions[s_mission_selected_ix];
		
		if (PlatformUtils.IsStandalone())
		{
			Rect scrool_rect = PlatformUtils.GuiRect(3, 163, 314, 43);
			scrool_rect.width = scrool_rect.width - 25;
			GUI.DrawTexture(scrool_rect, mission_gradient_texture);
			scrool_rect = PlatformUtils.GuiRect(3, 163+263, 314, -(43+11));
			scrool_rect.width = scrool_rect.width - 25;
			GUI.DrawTexture(scrool_rect, mission_gradient_texture);
		}
		else
		{
			GUI.DrawTexture(PlatformUtils.GuiRect(3, 163, 314, 43), mission_gradient_texture);
			GUI.DrawTexture(PlatformUtils.GuiRect(3, 163+263, 314, -(43+11)), mission_gradient_texture);
		}
		
		// Difficulty:
		GUI.Box(PlatformUtils.GuiRect(0, 80, 320, 80), string.Empty, new GUIStyle("box_2"));
		globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 80, 320, 40), "Difficulty", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
		
		GUIStyle difficulty_style = new GUIStyle("button_small");
		globals.s_difficulty = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 110, 320, 50), globals.s_difficulty, s_difficulty_texts_translated, 3, difficulty_style);
		
		// play now
		GUI.Box(PlatformUtils.GuiRect(0, 430, 320, 50), string.Empty, new GUIStyle("box_2"));
		
		// disable start if scrolling mission
		if (m_list_scroll_speed != 0 || m_moving || m_list_mouse_down || survival_locked)
			GUI.enabled = false;
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(170, 430, 140, 50), "Start") )
		{
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			// Start game
			m_load_level_ix = mission_data.level_ix;
			
			globals.ClearCheckpoint( (eGameMode)globals.s_game_mode );
			
			InitTutorial();
		}
		GUI.enabled = true;
		
		// back button
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(10, 430, 140, 50), "Back") )
		{
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
			
			m_menu_type = eMenuType.MENU_MAINMENU;
		}
		
		PlatformUtils.SetGuiOffsetY(0);
		
	}	// eof GUIMissionSelectRennetixDebug()

	/// <summary>
	/// Saved game screen. It shows the mission of the saved scene for the chosen mode, with its
	/// score and achievements, and lets the player switch between arcade and survival saves.
	/// Continue queues that scene with checkpoint loading switched on.
	/// </summary>
	public virtual void GUIContinue()
	{
		Color orig_color = GUI.color;
		
		GUI.Box(PlatformUtils.GuiRect(0, 160, 320, 270), string.Empty, new GUIStyle("box_2"));
		GUI.Box(PlatformUtils.GuiRect(3, 162, 314, 265), " ");
		GUI.Box(PlatformUtils.GuiRect(3, 162, 314, 265), " ");
		
		Color orig_color2 = GUI.contentColor;
		int mission_name_height = 12;

		GUIStyle sty = new GUIStyle("button_selected");
		
		// The scroll view holds a single card at a fixed offset and only clips it to the view.
		GUI.BeginScrollView(PlatformUtils.GuiRect(0, 165, 325, 260),
			new Vector2(0, 0),
			PlatformUtils.GuiRect(0, 0, 320, s_mission_select_height + 80),
			new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
		
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 4;
			sty.contentOffset = content_offset;
		}

		
		int ix = -1;
		// Maps a saved scene index back to a mission. With globals.s_first_mission_level_ix at 2
		// and a saved arcade scene of 9, integer division (9 - 2) / 2 = 3 selects m_missions[3].
		// With no saved scene, ix stays -1 and no card is drawn.
		if (globals.s_game_mode == 0 && m_arcade_level_ix != -1) ix = (m_arcade_level_ix - globals.s_first_mission_level_ix) / 2;
		if (globals.s_game_mode == 1 && m_survival_level_ix != -1) ix = (m_survival_level_ix - globals.s_first_mission_level_ix) / 2;
		
		MissionData mission_data = ix != -1 ? m_missions[ix] : null;
		
		int row_ix2 = 0;
		if (mission_data != null && mission_data.mission_texture)
		{
			float color_value = 1.0f;
			GUI.color = new Color(color_value, color_value, color_value, 1.0f);
			GUI.contentColor = GUI.color;
			GUIMy.Box(PlatformUtils.GuiRect(1, row_ix2 * s_mission_select_height + 40 + 140 - 3, 318, 36), mission_data.mission_name, sty );
			
			GUI.contentColor = orig_color2;

			GUI.DrawTexture(PlatformUtils.GuiRect(4, row_ix2 * s_mission_select_height + 40, 312, 145), mission_data.mission_texture, ScaleMode.StretchToFill, false);
			GUI.Box(PlatformUtils.GuiRect(4, row_ix2 * s_mission_select_height + 40, 312, 145), string.Empty, new GUIStyle("box_2_empty"));

			// Mission info
			if (!globals.s_chinese_version)
			globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_ix2 * s_mission_select_height + 40 + 4, 320 - mission_name_height - 5, mission_name_height), "Score: " + mission_data.score[globals.s_game_mode, globals.s_difficulty].ToString()
			+ "       Kill Percentage: " + mission_data.kill_percentage[globals.s_game_mode, globals.s_difficulty].ToString() + "%", new Color(2, 2, 2, 2) * color_value);
			
			
			if (globals.s_use_achievements)
			{
				// achievements
				AchievementMy new_ach = null;
				int row_ix = 1;
				int num_collected = 0;
				int completed_ix = -1;

				// Achievements come from the global list, filtered by mission and mode, rather
				// than from the per-mission table that Start built.
				for (int i = 0; i < Achievements.s_achievements.Length; ++i)
				{
					new_ach = Achievements.s_achievements[i];
					if (ix != new_ach.mission_ix) continue;
					if ((int)new_ach.game_mode != globals.s_game_mode) continue;

					int row_y = row_ix2 * s_mission_select_height + 40 + 4 + row_ix * mission_name_height;
					if (new_ach.done)
					{
						GUI.color = new Color(0, 0, 0, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(1, 1, 1, 1) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(10, row_y, mission_name_height, mission_name_height), star_texture);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_2, new Color(1.5f, 0.9f, 0, 2) * color_value);
						completed_ix = i;
					}
					else
					{
						GUI.color = new Color(0.3f, 0.3f, 0.3f, 0.75f) * color_value;
						GUI.DrawTexture(PlatformUtils.GuiRect(8, row_y - 2, mission_name_height + 4, mission_name_height + 4), star_texture);
						GUI.color = new Color(color_value, color_value, color_value, 1);

						globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), new_ach.text_1, new Color(2, 2, 2, 2) * color_value);
					}
					
					// inc row ix
					row_ix++;
				}
			}
			else
			{
				int row_y = row_ix2 * s_mission_select_height + 40 + 4 + 1 * mission_name_height;
				globals.ShadowTextSmall2(PlatformUtils.GuiRect(10 + mission_name_height + 5, row_y, 320 - mission_name_height - 5, mission_name_height), "Complete mission in Arcade mode to unlock", new Color(2, 2, 2, 2) * color_value);
				
				GUI.DrawTexture(PlatformUtils.GuiRectNS(96, row_ix2 * s_mission_select_height + 40 + 8, 128, 128), achievement_locked_icon);
			}

			GUI.color = orig_color;
		}

		GUI.EndScrollView();
		
		
		if (globals.s_chinese_version)
		if (PlatformUtils.IsLandscape())
		{
			Vector2 content_offset = sty.contentOffset;
			content_offset.y = 0;
			sty.contentOffset = content_offset;
		}
		
		GUI.DrawTexture(PlatformUtils.GuiRect(3, 163, 314, 43), mission_gradient_texture);
		GUI.DrawTexture(PlatformUtils.GuiRect(3, 163+263, 314, -(43+11)), mission_gradient_texture);
		
		if (globals.s_use_survival)
		{
			GUI.Box(PlatformUtils.GuiRect(0, 50, 320, 110), string.Empty, new GUIStyle("box_2"));
			globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 57, 320, 30), "Saved Game Slot", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
			// The label marks the column of m_last_played_game_mode: left for arcade, right for
			// survival.
			globals.ShadowTextSmall(PlatformUtils.GuiRect(m_last_played_game_mode != 0 ? 161 : 1, 132, 158, 30), "Recently Played", new Color(0.84f, 0.616f, 0.226f, 1), eTextAlign.TA_CENTER);

			// Game mode:
			if (GUIMy.Button(PlatformUtils.GuiRect(1, 90, 158, 50), s_game_mode_texts[0], "button_small", globals.s_game_mode == 0) ) globals.s_game_mode = (int)eGameMode.GM_ARCADE;

			// The survival button is disabled when no survival save exists.
			if (m_survival_level_ix == -1) GUI.enabled = false;

			if (GUIMy.Button(PlatformUtils.GuiRect(161, 90, 158, 50), s_game_mode_texts[1], "button_small", globals.s_game_mode == 1) ) globals.s_game_mode = (int)eGameMode.GM_SURVIVE;
			
			GUI.enabled = true;
		}
		
		// play now
		GUI.Box(PlatformUtils.GuiRect(0, 430, 320, 50), string.Empty, new GUIStyle("box_2"));
		
		float extra_offset_x = globals.s_sony_xperia?20:0;
		// On s_sony_xperia, Continue is 20 units wider and Back 20 narrower. The click counts only
		// when a mission was found, and InitTutorial may still show the tutorial first.
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(163-extra_offset_x, 430, 152+extra_offset_x, 50), "Continue") && mission_data != null)
		{
			// Start game
			m_load_level_ix = mission_data.level_ix;
			
			globals.s_load_check_point = true;
			
			InitTutorial();
		}
		
		// back button
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(5, 430, 152-extra_offset_x, 50), "Back") )
		{
			// GUI Ads control:
			AdsUtils.HideAds();
			
			m_menu_type = eMenuType.MENU_MAINMENU;
		}
		
	}	// eof GUIContinue()

	/// <summary>
	/// Local high score table. A difficulty tab picks one of the three lists in s_score_data, and
	/// each saved entry is drawn as rank, score and completion percentage, 30 units per row, in
	/// list order.
	/// </summary>
	public virtual void GUIScoreRennetix()
	{
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		
		GUIMy.BoxColored(PlatformUtils.GuiRect(5, 65, 312, 35), new Color(1, 0.5f, 0.1f, 0.35f));
		
		GUI.Box(PlatformUtils.GuiRect(2, 2, 320-4, 67), string.Empty, new GUIStyle("box_2"));
		globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 7, 220, 20), "High Scores", new Color(2, 2, 2, 1) );
		
		Color orig_color2 = GUI.color;
		
		score_type = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 25, 320, 40), score_type, s_difficulty_texts_translated, 3, new GUIStyle("button_small"));

		globals.ShadowTextSmall(PlatformUtils.GuiRect(75, 65, 100, 40), "Score", new Color(1, 1, 1, 1) ,eTextAlign.TA_CENTER );
		globals.ShadowTextSmall(PlatformUtils.GuiRect(205, 65, 100, 40), "Completed", new Color(1, 1, 1, 1) , eTextAlign.TA_CENTER);
		
		// The list holds at most s_max_score_cnt entries, so ten rows fill from y 90 to 390, above
		// the Back button.
		for (int ix = 0; ix < s_score_data[score_type].length; ++ix)
		{
		PlayerScoreData score_data = s_score_data[score_type][ix] as PlayerScoreData;

		globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 90 + ix*30, 50, 50), (ix+1).ToString() + ".", new Color(2, 2, 2, 1) , eTextAlign.TA_RIGHT, false);
		globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 90 + ix*30, 100, 50), score_data.score.ToString(), new Color(2, 2, 2, 1) , eTextAlign.TA_RIGHT, false);
		globals.ShadowTextSmall(PlatformUtils.GuiRect(180, 90 + ix*30, 100, 50), score_data.completed.ToString() + " %", new Color(2, 2, 2, 1) , eTextAlign.TA_RIGHT, false);
		}

		// Back
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(60, 420, 200, 50), "Back") )
		{
			m_menu_type = eMenuType.MENU_MAINMENU;
		}

		GUI.color = orig_color2;
		
		
	}	// eof GUIScoreRennetix()

	/// <summary>
	/// Per-mission score table. For the chosen difficulty, each mission row shows the arcade and
	/// survival best scores with kill percentages below; odd rows are striped and a total row ends
	/// the table. Where online scores exist, a button or the accept key opens them, asking for a
	/// name first.
	/// </summary>
	public virtual void GUIScore2()
	{
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		
		GUI.Box(PlatformUtils.GuiRect(2, 2, 320-4, 67), string.Empty, new GUIStyle("box_2"));
		globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 7, 220, 20), "High Scores", new Color(2, 2, 2, 1) );
		
		int yy;
		Color orig_color2 = GUI.color;
		// Four tabs when the endless table is visible, otherwise three.
		if (globals.s_endless_score_table_visible) score_type = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 25, 320, 40), score_type, s_score_types_texts_4, 4, new GUIStyle("button_small")); else score_type = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 25, 320, 40), score_type, s_score_types_texts_3, 3, new GUIStyle("button_small"));

		MissionData mission_data = null;
		
		GUI.color = new Color(2, 2, 2, 1);
		if (score_type == 3)
		{
			
			for (yy = 0; yy < s_score_data.Length; ++yy)
			{
			GUI.Label(PlatformUtils.GuiRect(10, 90 + yy*27, 30, 25), (yy+1).ToString() + ".", new GUIStyle("text_small_right_666"));
			GUI.Label(PlatformUtils.GuiRect(50, 90 + yy*27, 200, 25), ((object)s_score_data[yy] as PlayerScoreData).player_name, new GUIStyle("text_small_left") );
			GUI.Label(PlatformUtils.GuiRect(230, 90 + yy*27, 80, 25), ((object)s_score_data[yy] as PlayerScoreData).score.ToString(), new GUIStyle("text_small_right_666") );
			}
		}
		
		else
		{
		GUI.color = color_score_column;
		GUI.DrawTexture(PlatformUtils.GuiRect(250, 88, 65, 340), m_gui_settings.white_texture);
		int arcade_total = 0, survival_total = 0;

		GUI.color = new Color(1.2f, 0.8f, 0.4f, 1);
		GUI.Label(PlatformUtils.GuiRect(180, 85, 60, 20), "Arcade", new GUIStyle("text_2_right_666"));
		GUI.Label(PlatformUtils.GuiRect(250, 85, 65, 20), "Survival", new GUIStyle("text_2"));

		GUI.color = new Color(2, 2, 2, 1);
		GUI.Label(PlatformUtils.GuiRect(195, 65, 120, 20), "Score", new GUIStyle("text_2"));
		GUI.color = new Color(1, 0.3f, 0, 1);
		GUI.Label(PlatformUtils.GuiRect(195, 75, 120, 20), "Kill Percentage", new GUIStyle("text_small_2"));

		GUI.color = new Color(2, 2, 2, 1);
		// Rows are 30 units apart from y 100. Scores are read as [mode, score_type], so score_type
		// must be a difficulty from 0 to 2 here.
		for (yy = 0; yy <= globals.s_last_missions_ix; ++yy)
		{
			mission_data = m_missions[yy];
			
			if (yy % 2 != 0)
			{
				GUI.color = color_score_row;
				GUI.DrawTexture(PlatformUtils.GuiRect(5, 100 + yy * 30, 310, 30), m_gui_settings.white_texture);
				GUI.color = new Color(2, 2, 2, 1);
			}

			GUI.Label(PlatformUtils.GuiRect(10, 100 + yy * 30, 200, 30), mission_data.mission_name, new GUIStyle("text_2_left"));
			GUI.Label(PlatformUtils.GuiRect(190, 100 + yy * 30, 50, 20), mission_data.score[0, score_type].ToString(), new GUIStyle("text_2_right_666") );
			GUI.Label(PlatformUtils.GuiRect(260, 100 + yy * 30, 50, 20), mission_data.score[1, score_type].ToString(), new GUIStyle("text_2_right_666") );
			
			GUI.color = new Color(1, 0.3f, 0, 1);
			
			GUI.Label(PlatformUtils.GuiRect(190, 110 + yy * 30, 50, 20), mission_data.kill_percentage[0, score_type].ToString() + "%", new GUIStyle("text_small_2_right_666") );
			GUI.Label(PlatformUtils.GuiRect(260, 110 + yy * 30, 50, 20), mission_data.kill_percentage[1, score_type].ToString() + "%", new GUIStyle("text_small_2_right_666") );

			GUI.color = new Color(2, 2, 2, 1);
			
			arcade_total += mission_data.score[0, score_type];
			survival_total += mission_data.score[1, score_type];
		}
		
		GUI.Box(PlatformUtils.GuiRect(5, 400, 310, 30), string.Empty, new GUIStyle("box_2_empty"));
		GUI.color = new Color(1.2f, 0.8f, 0.4f, 1);
		GUI.Label(PlatformUtils.GuiRect(10, 405, 200, 20), "Total", new GUIStyle("text_2_left"));
		GUI.Label(PlatformUtils.GuiRect(170, 405, 70, 20), arcade_total.ToString(), new GUIStyle("text_2_right_666") );
		GUI.Label(PlatformUtils.GuiRect(240, 405, 70, 20), survival_total.ToString(), new GUIStyle("text_2_right_666") );
		}

		GUI.color = orig_color2;

		// Back
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(5, 435, 140, 40), "Back" , "button_small"))
		{
			m_menu_type = eMenuType.MENU_MAINMENU;
			
			// GUI Ads control:
			PlatformUtils.GuiAdsOffsetReset();
			AdsUtils.HideAds();
		}
		
		// Online scores
		if (PlatformUtils.IsOnlineScoreAvailable())
		{
			GUI.enabled = true;
			if (GUI.Button(PlatformUtils.GuiRect(155, 435, 160, 40), new GUIContent(" Online", online_score_icon), new GUIStyle("button_small") )
				|| m_gui_keys_main.GetAcceptKeyDown() )
			{
				// Without an online name, the local name is copied in and the rename screen opens
				// first; its OK then loads the table.
				if (s_player_name_online == string.Empty)
				{
					s_player_name_online = s_player_name;
					m_menu_type = eMenuType.MENU_CHANGE_NAME_ONLINE;
				}
				else
				{
					LoadOnlineScore(true);
					m_menu_type = eMenuType.MENU_ONLINE_SCORE;
				}
			}
			GUI.enabled = true;
		}
		
	}	// eof GUIScore2()

	// MENU_ONLINE_SCORE:
	public virtual void UpdateOnlineScoreSelect()
	{
		// Same scrolling as the achievement list, applied to the online table, with double the
		// axis speed. One rule is added: scrolling to the bottom requests the next rows through
		// LoadOnlineScore(false), unless a load is already running.
		int mouse_y = (int)(PlatformUtils.GetScreenHeight() - Input.mousePosition.y);
		// Content height: one 14.5-unit row per entry plus one spare, in pixels.
		int max_y = (int)PlatformUtils.GuiRect(0, 0, 0, (m_online_score_data.length + 1) * m_online_score_row_height).height;
		Rect selected_rect = PlatformUtils.GuiRect(0, 102, 320, 300);
		
		// change mission
		float axis_raw = InputMy.GetVerticalAxisRaw();
		if (axis_raw != 0)
		{
			m_list_scrolling = true;
			m_list_scroll_speed = axis_raw * selected_rect.height * 2;
			
			m_list_was_axis_input = true;
		}
		else if (m_list_was_axis_input)
		{
			m_list_was_axis_input = false;
			m_list_scroll_speed = 0;
			m_list_scrolling = false;
		}
		
		// button down
		if (Input.GetMouseButtonDown(0))
		{
			if (m_list_scroll_speed != 0) m_list_wait_button_up = true;
			m_list_scroll_speed = 0;
			m_list_scrolling = false;
			if (!(mouse_y <= selected_rect.y || mouse_y >= selected_rect.y + selected_rect.height))
			{
				m_list_mouse_down = true;
				m_list_prev_mouse_pos_y = mouse_y;
				m_list_start_mouse_pos_y = mouse_y;
			}
		}
		
		
		
		float dt = Time.deltaTime;
		
		// move
		if (m_list_mouse_down && !PlatformUtils.IsStandalone())
		{
			if (!m_list_scrolling)
				if (Mathf.Abs(m_list_start_mouse_pos_y - mouse_y) > 5)
						m_list_scrolling = true;
			
			// scroll
			if (m_list_scrolling)
			{
				int shift_delta = (mouse_y - m_list_prev_mouse_pos_y);
				
				m_score_list_scroll_pos.y += -(shift_delta);
				m_list_prev_mouse_pos_y = mouse_y;
				
				if (dt != 0)
				m_list_scroll_speed = Mathf.Lerp(m_list_scroll_speed, shift_delta / dt, 0.2f);
			}
		}
		// slow down
		if (!m_list_mouse_down && m_list_scroll_speed != 0)
		{
			float st = m_list_scroll_speed * dt;
			m_score_list_scroll_pos.y += -st;
			m_list_scroll_speed -= 1.0f * m_list_scroll_speed * dt;
			
			if (Mathf.Abs(m_list_scroll_speed) < 10)
			m_list_scroll_speed = 0;
		}

		// limit scroll pos.y
		if (m_score_list_scroll_pos.y < 0)
		{
			m_score_list_scroll_pos.y = 0;
			m_list_scroll_speed = 0;
		}
		if (m_score_list_scroll_pos.y > max_y - selected_rect.height)
		{
			// load more of the scores:
			if (!m_inside_loading_score) LoadOnlineScore(false);
			
			m_score_list_scroll_pos.y = max_y - selected_rect.height;
			m_list_scroll_speed = 0;
		}
		
		// button up
		if (Input.GetMouseButtonUp(0) && m_list_mouse_down)
		{
			m_list_mouse_down = false;
			m_list_wait_button_up = false;
		}
	}	// eof UpdateOnlineScoreSelect()
	
	public virtual void LoadOnlineScore(bool _clear)
	{
	}
	
	/// <summary>
	/// Online table screen. Difficulty and mode tabs reload the table when changed, and Back and
	/// Change name sit at the bottom. Loaded rows are drawn as a window with the player's row
	/// highlighted, followed by a pinned row with the player's rank and score and a line giving the
	/// player count and a rough percentile band.
	/// </summary>
	public virtual void GUIOnlineScore()
	{
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		GUI.Box(PlatformUtils.GuiRect(2, 2, 320-4, 100), string.Empty, new GUIStyle("box_2"));
		GUIMy.Rectangle(PlatformUtils.GuiRect(0, 100, 320, 306));
		
		globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 7, 220, 20), "Online High Scores", new Color(2, 2, 2, 1) );
		
		Color orig_color2 = GUI.color;
		
		// A tab change reloads from the start. If a load is already in progress, the new tab is
		// shown without a reload.
		int old_score_type = s_online_score_diff;
		s_online_score_diff = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 25, 320, 40), s_online_score_diff, s_score_types_texts_3, 3, new GUIStyle("button_small"));
		if (s_online_score_diff != old_score_type)
		{
			if (!m_inside_loading_score)
			{
				LoadOnlineScore(true);
			}
		}
		
		int old_score_game_mode = s_online_score_game_mode;
		s_online_score_game_mode = GUI.SelectionGrid(PlatformUtils.GuiRect(0, 62, 320, 40), s_online_score_game_mode, s_game_mode_texts_translated, 2, new GUIStyle("button_small"));
		if (s_online_score_game_mode != old_score_game_mode)
		{
			if (!m_inside_loading_score)
			{
				LoadOnlineScore(true);
			}
		}
		
		// Back
		if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(5, 435, 140, 40), "Back", "button_small") )
		{
			m_menu_type = eMenuType.MENU_SCORE;
		}

		// Change name
		GUI.enabled = !m_inside_loading_score;
		if (GUI.Button(PlatformUtils.GuiRect(155, 435, 160, 40), "Change name", "button_small") )
		{
			m_menu_type = eMenuType.MENU_CHANGE_NAME_ONLINE;
		}
		
		GUI.enabled = true;
		
		if (m_online_score_data.length > 0)
		{
			int max_y = (int)((m_online_score_data.length + 1) * m_online_score_row_height);
			// Index of the first row at the top of the view: the scroll offset divided by the
			// scaled row height.
			int first_visibe_ix = (int)(m_score_list_scroll_pos.y / PlatformUtils.GuiRect(0, 0, 0, m_online_score_row_height).height);
			
		GUI.color = new Color(2, 2, 2, 1);
		
		// Standalone uses a visible scrollbar over room for 200 rows and takes its offset from the
		// scroll view. Touch uses hidden bars and the offset that UpdateOnlineScoreSelect
		// maintains.
		if (PlatformUtils.IsStandalone()) m_score_list_scroll_pos = GUI.BeginScrollView(PlatformUtils.GuiRect(0, 102, 317, 300),
			m_score_list_scroll_pos,
			PlatformUtils.GuiRect(0, 0, 305, m_online_score_row_height*200));
		else GUI.BeginScrollView(PlatformUtils.GuiRect(0, 102, 320, 300),
			m_score_list_scroll_pos,
			PlatformUtils.GuiRect(0, 0, 310, max_y), new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
		
		// The rows drawn run from one above the first visible row to 21 below it, clamped to the
		// loaded rows.
		int first_row_ix = Mathf.Clamp(first_visibe_ix - 1, 0, m_online_score_data.length - 1);
		int last_row_ix = Mathf.Clamp(first_visibe_ix + m_online_score_row_count + 1, 0, m_online_score_data.length - 1);
		
		int width_total_subs = !PlatformUtils.IsStandalone() ? 0 : 15;
		PlayerScoreData score_data;
		for (int ix = first_row_ix; ix <= last_row_ix; ++ix)
		{
			// The player's row gets the orange highlight; other odd rows get the stripe.
			if (ix == m_online_score_my_pos)
			{
				GUIMy.BoxColored(PlatformUtils.GuiRect(5, ix * m_online_score_row_height + 2, 310, m_online_score_row_height), new Color(1, 0.5f, 0.1f, 0.35f));
			}
			else
			if (ix % 2 != 0)
			{
				GUIMy.BoxColored(PlatformUtils.GuiRect(5, ix * m_online_score_row_height + 2, 310, m_online_score_row_height), color_score_row);
			}
			
			score_data = m_online_score_data[ix] as PlayerScoreData;
				
			GUI.Label(PlatformUtils.GuiRect(5, ix * m_online_score_row_height + 2, 70, m_online_score_row_height), (ix+1).ToString() + ".", new GUIStyle("text_2"));
			GUI.Label(PlatformUtils.GuiRect(75, ix * m_online_score_row_height + 2, 155 - width_total_subs, m_online_score_row_height), score_data.player_name, new GUIStyle("text_2_left_no_word_wrap") );
			GUI.Label(PlatformUtils.GuiRect(230 - width_total_subs, ix * m_online_score_row_height + 2, 80, m_online_score_row_height), score_data.score.ToString(), new GUIStyle("text_2_right_666") );
		}

		GUI.EndScrollView();
		
		// 'vvv' hints that more rows can be loaded. It shows only on touch with no load running,
		// the last loaded row in view, at least 20 and fewer than 200 rows loaded, and not all
		// players loaded yet.
		if (!PlatformUtils.IsStandalone() && !m_inside_loading_score && last_row_ix == m_online_score_data.length - 1 && m_online_score_data.length >= m_online_score_row_count && m_online_score_data.length < 200 && m_online_score_data.length != m_online_score_total_count)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(100, 406 - m_online_score_row_height, 120, m_online_score_row_height), new Color(0.5f, 1, 0, 0.25f));
			GUI.Label(PlatformUtils.GuiRect(100, 406 - m_online_score_row_height, 120, m_online_score_row_height), "vvv", new GUIStyle("text_2") );
		}
		
		// draw my score:
		if (m_online_score_my_pos != -1 && m_online_score_my_score > 0)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(5, 406, 310, m_online_score_row_height), new Color(1, 0.5f, 0.1f, 0.35f));
			
			GUI.Label(PlatformUtils.GuiRect(5, 406, 70, m_online_score_row_height), (m_online_score_my_pos+1).ToString() + ".", new GUIStyle("text_2"));
			GUI.Label(PlatformUtils.GuiRect(75, 406, 155, m_online_score_row_height), s_player_name_online, new GUIStyle("text_2_left_no_word_wrap") );
			GUI.Label(PlatformUtils.GuiRect(230, 406, 80, m_online_score_row_height), m_online_score_my_score.ToString(), new GUIStyle("text_2_right_666") );
			
			if (m_online_score_total_count > 0)
			{
				GUIMy.BoxColored(PlatformUtils.GuiRect(5, 406 + m_online_score_row_height, 310, m_online_score_row_height), new Color(1, 0.2f, 0.2f, 0.35f));
				
				// Percentile is rank over player count. Rank 5 of 100 is 5% and reads Top 5 %;
				// rank 61 reads Bottom 50 %, rank 80 reads Bottom 25 %, and anything above 95%
				// reads Bottom 5 %. The 0.001 margin keeps exact boundaries in the better band
				// despite float rounding.
				float my_perc = 100.0f * (m_online_score_my_pos + 1) / m_online_score_total_count;
				
				string my_text = "Bottom 5 %";
				if (my_perc <= 5.001f) my_text = "Top 5 %"; else
				if (my_perc <= 10.001f) my_text = "Top 10 %"; else
				if (my_perc <= 25.001f) my_text = "Top 25 %"; else
				if (my_perc <= 50.001f) my_text = "Top 50 %"; else
				if (my_perc <= 75.001f) my_text = "Bottom 50 %"; else
				if (my_perc <= 90.001f) my_text = "Bottom 25 %"; else
				if (my_perc <= 95.001f) my_text = "Bottom 10 %";
				
				GUI.Label(PlatformUtils.GuiRect(0, 406 + m_online_score_row_height, 320, m_online_score_row_height), "All players: " + m_online_score_total_count.ToString() + "    Me: " + my_text, new GUIStyle("text_2"));
			}
		}
		else
		if (m_online_score_total_count > 0)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(5, 406 + m_online_score_row_height, 310, m_online_score_row_height), new Color(1, 0.2f, 0.2f, 0.35f));
			GUI.Label(PlatformUtils.GuiRect(0, 406 + m_online_score_row_height, 320, m_online_score_row_height), "All players: " + m_online_score_total_count.ToString() + "    Me: not ranked", new GUIStyle("text_2"));
		}

		}	// if (m_online_score_data.length > 0)
		else
		if (!m_inside_loading_score)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(5, 406 - m_online_score_row_height, 310, m_online_score_row_height), new Color(0.5f, 1, 0, 0.25f));
			GUI.Label(PlatformUtils.GuiRect(5, 406 - m_online_score_row_height, 300, m_online_score_row_height), "Problem with Connection...", new GUIStyle("text_2") );
		}
		
		if (m_inside_loading_score)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(100, 406 - m_online_score_row_height, 120, m_online_score_row_height), new Color(0.5f, 1, 0, 0.25f));
			GUI.Label(PlatformUtils.GuiRect(100, 406 - m_online_score_row_height, 120, m_online_score_row_height), "Loading...", new GUIStyle("text_2") );
		}
		
		GUI.color = orig_color2;
		
	}	// eof GUIOnlineScore()
	
	// MENU_CHANGE_NAME_ONLINE
	public virtual void GUIChangeNameOnline()
	{
		// Online name editor, with OK disabled while the name is empty. OK replaces query-string
		// symbols with '-' and spaces with '_', stores the name, clears m_score_posted and reloads
		// the table.
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 80), string.Empty, new GUIStyle("box_2"));
		globals.ShadowText(PlatformUtils.GuiRect(0, 0, 320, 80), "Change name" , new Color(1, 1, 1, 1));
		globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 80, 220, 50), PlatformUtils.IsStandalone() ? " " : "Tap to edit name", new Color(2, 2, 2, 1), eTextAlign.TA_CENTER);
		// The text field caps the name at 16 characters.
		s_player_name_online = GUI.TextField(PlatformUtils.GuiRect(10, 130, 300, 30), s_player_name_online, 16);
		
		GUI.enabled = s_player_name_online != string.Empty;
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(60, 400, 200, 50), "OK" ) )
		{
			// Name fix:
			s_player_name_online = s_player_name_online.Replace("&", "-");
			s_player_name_online = s_player_name_online.Replace("?", "-");
			s_player_name_online = s_player_name_online.Replace("'", "-");
			s_player_name_online = s_player_name_online.Replace("`", "-");
			s_player_name_online = s_player_name_online.Replace(" ", "_");
			s_player_name_online = s_player_name_online.Replace("\"", "-");
			s_player_name_online = s_player_name_online.Replace("%", "-");
			s_player_name_online = s_player_name_online.Replace("\\", "-");
			s_player_name_online = s_player_name_online.Replace("#", "-");

			PlayerPrefs.SetString("PlayerNameOnline", s_player_name_online);
			
			m_menu_type = eMenuType.MENU_ONLINE_SCORE;
			
			m_score_posted = false;// repost probably
			LoadOnlineScore(true);
		}
		GUI.enabled = true;
	}
	
	public virtual void PostOnlineAllPlayerScores()
	{
	}
	
	/// <summary>
	/// Debug screen: a column of buttons 27 units apart, after a gap of 1.5 button heights below
	/// Mission Select. Each button clears or fakes one piece of saved state: purchases, coins,
	/// stage unlocks, checkpoints, local scores, settings, the tutorial counter or achievements.
	/// </summary>
	public virtual void GUIDebug()
	{
		int pos_y = 10;
		int height = 27;
		int space_y = 0;
		
		int width = 280;
		int pos_x = 20;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Mission Select") )
		{
			InitMissionSelect();
			m_menu_type = eMenuType.MENU_MISSION_SELECT_DEBUG;
		}
		pos_y += (int)(height * 1.5f + space_y);
		
		// Clearing the full game purchase also relocks every mission.
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Full game") ) {BillingSystem.DebugClearOneTimeItem(BillingSystem.BIT_UNLOCK_FULL_GAME); s_mission_unlocked_ix = 0; PlayerPrefs.DeleteKey("MissionUnlockedIx");}
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Plane Flame") ) BillingSystem.DebugClearOneTimeItem(BillingSystem.BIT_UNLOCK_PLANE_FLAME);
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Plane Fireball") ) BillingSystem.DebugClearOneTimeItem(BillingSystem.BIT_UNLOCK_PLANE_FIREBALL);
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Coins") ) {player_controller.s_player_coins = 0; PlayerPrefs.DeleteKey("player_coins");}
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Double Coins") ) BillingSystem.DebugClearOneTimeItem(BillingSystem.BIT_DOUBLE_COINS);
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Weapons") ) player_controller.ClearRennetixWeapons();
		pos_y += height + space_y;

		// Relocks the difficulties and returns the selection to the first one.
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Unlocked Stages") ) {PlayerPrefs.DeleteKey("MissionSelectDifficulty"); PlayerPrefs.DeleteKey("unlocked_difficulty"); globals.s_unlocked_difficulty = 0; globals.s_difficulty = 0;}
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Checkpoint") )
		{
			globals.ClearCheckpoint(eGameMode.GM_ARCADE);
			globals.ClearCheckpoint(eGameMode.GM_SURVIVE);
			s_continue_enabled = false;
		}
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Scores") )
		{
			// Empties all three in-memory lists and deletes every slot key, so the next launch
			// loads no scores.
			for (int deb_x = 0; deb_x < 3; ++deb_x)
			{
				s_score_data[deb_x].Clear();
				for (int deb_y = 0; deb_y < s_max_score_cnt; ++deb_y)
				{
					PlayerPrefs.DeleteKey(GetScoreString(deb_y, deb_x));
					PlayerPrefs.DeleteKey(GetScoreCompletedString(deb_y, deb_x));
				}
			}
		}
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Settings") ) gui_settings.ClearSettings();
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Tutorial") ) PlayerPrefs.DeleteKey("tutorial_views_cnt2");
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Clear Achvmts") ) Achievements.ClearAllAchievements();
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Complete Achvmts") ) Achievements.CompleteAllAchievements();
		pos_y += height + space_y;
		
		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Add High Score") )
		{
			// Offers three sample scores, one per difficulty, through the normal insert path.
			SaveNewHighScore(20, 5, 0);
			SaveNewHighScore(30, 7, 1);
			SaveNewHighScore(40, 9, 2);
		}
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Load Victory Level") ) globals.LoadLevelMy(globals.s_victory_level_ix, false);
		pos_y += height + space_y;

		if (GUI.Button(PlatformUtils.GuiRect(pos_x, pos_y, width, height), "Back") ) m_menu_type = eMenuType.MENU_MAINMENU;
		pos_y += height + space_y;
		
	}	// eof GUIDebug()

	// GUIHelp()
	public virtual void InitGUIHelp()
	{
		// The help restarts from page 0 with the input delay armed.
		m_help_screen_ix = 0;
		m_help_screen_delay_frames_cnt = 5;
	}
	
	/// <summary>
	/// Shows the tutorial pages, from page 1, the first time a game is started, and only when there
	/// are at least two pages. The view count is stored at once, so the tutorial appears only on
	/// that first start.
	/// </summary>
	public virtual void InitTutorial()
	{
		int views_cnt = PlayerPrefs.GetInt( "tutorial_views_cnt2" , 0 );
		
		if (views_cnt < 1)
		if (help_screen_textures.Length > 1)
		{
			m_menu_type = eMenuType.MENU_TUTORIAL;
			
			m_help_screen_ix = 1;
			m_help_screen_delay_frames_cnt = 5;
			
			PlayerPrefs.SetInt( "tutorial_views_cnt2" , views_cnt + 1 );
		}
	}

	/// <summary>
	/// Draws the current help page and advances on input. It runs as a coroutine but is started
	/// afresh on every OnGUI call, so its code before the first yield runs inside that call. After
	/// the last page it stays on that page and waits two frames, on standalone up to two seconds
	/// for all keys to be released. It then opens the submenu, which also ends a tutorial.
	/// </summary>
	public virtual IEnumerator GUIHelp()
	{
		if (m_help_screen_ix < help_screen_textures.Length)
		{
			if (PlatformUtils.IsLandscape())
			{
				PlatformUtils.SetWideGui(true);
				
				// In landscape, page 0, and every page on standalone, fills the wide 854x480 space
				// with a border, while other pages sit in a 320x347 box. In portrait, page 0 fills
				// the screen and other pages sit in a 320x266 box.
				if (PlatformUtils.IsStandalone() || m_help_screen_ix == 0)
				{
					GUIMy.Rectangle(PlatformUtils.GuiRectWide(-4,-3, 860, 486));
					GUI.DrawTexture(PlatformUtils.GuiRectWide(0,0, 854, 480), help_screen_textures[m_help_screen_ix], ScaleMode.StretchToFill, false);
				}
				else GUI.DrawTexture(PlatformUtils.GuiRect(0, 66, 320, 347), help_screen_textures[m_help_screen_ix]);
			}
			else
			{
				if (m_help_screen_ix == 0)
				{
					GUI.Box(PlatformUtils.GuiRect(-4, -3, 326, 486), string.Empty, new GUIStyle("box_2_empty"));
					GUI.DrawTexture(PlatformUtils.GuiRect(0, 0, 320, 480), help_screen_textures[m_help_screen_ix]);
				}
				else GUI.DrawTexture(PlatformUtils.GuiRect(0, 107, 320, 266), help_screen_textures[m_help_screen_ix]);
			}
			
			// Half-second counter: the prompt shows during the even halves, so it blinks once per
			// second.
			int frame_cnt = (int)(Time.realtimeSinceStartup * 2);

			if (frame_cnt % 2 == 0)
			{
				if (PlatformUtils.IsStandalone())
				globals.ShadowTextSmall(PlatformUtils.GuiRectFullY(0, 460, 320, 20), "Press any key to continue", new Color(2, 2, 2, 1), eTextAlign.TA_CENTER);
				else
				if (!globals.s_sony_xperia)
				globals.ShadowTextSmall(PlatformUtils.GuiRectFullY(0, 460, 320, 20), "Tap to continue", new Color(2, 2, 2, 1), eTextAlign.TA_CENTER);
			}
		}
		// Input is ignored for the first five calls after a page change. GUIHelp runs once per GUI
		// event, so this keeps one release from advancing several pages within the same frame.
		if (m_help_screen_delay_frames_cnt > 0) m_help_screen_delay_frames_cnt--; else
		if ( (!PlatformUtils.IsStandalone() && (Input.GetMouseButtonUp(0) || Input.GetKeyUp(KeyCode.Escape))) || (PlatformUtils.IsStandalone() && Input.anyKeyDown) || (globals.s_sony_xperia && m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(410, 430, 130, 50), "Next")) )
		{
			m_help_screen_delay_frames_cnt = 5;
			m_help_screen_ix++;
			if (m_help_screen_ix >= help_screen_textures.Length)
			{
				// Stepping back keeps the last page on screen while the closing wait runs.
				m_help_screen_ix--;
				yield return null;
				yield return null;
				
				// wait for key up - just in case key is down...
				if (PlatformUtils.IsStandalone())
				{
					float delay = 2.0f;
					while(Input.anyKey && delay > 0)
					{
						delay -= Time.deltaTime;
						yield return null;
					}
					
					yield return null;
					yield return null;
				}
				
				m_menu_type = eMenuType.MENU_SUBMENU_RENNETIX;
			}
		}
		if (PlatformUtils.IsLandscape())
		{
		PlatformUtils.SetWideGui(false);
		}
	}

	/// <summary>
	/// Two buttons placed in raw pixel rectangles, not scaled through PlatformUtils: one opens the
	/// web page, the other returns to the main menu.
	/// </summary>
	public virtual void GUIFullVersionInfo()
	{
		if (GUI.Button(new Rect(120, 420, 200, 60), "Visit AirAttack\nweb page", new GUIStyle("button_small") ) ) Application.OpenURL("http://www.game-notify.example/airattacklite.html");
		else if (GUI.Button(new Rect(5, 420, 110, 60), "Back", new GUIStyle("button_small") ) ) m_menu_type = eMenuType.MENU_MAINMENU;
	}
	
	/// <summary>
	/// New high score entry. It shows the score and, unless globals.s_chinese_version is set, lets
	/// the player edit a name of up to 13 characters. OK stores the name, inserts the score into
	/// the first difficulty's list, sorts with ScoreComparer, trims the list to ten entries and
	/// writes every slot back to PlayerPrefs.
	/// </summary>
	public virtual void GUIEnterScore()
	{
		GUI.Box(PlatformUtils.GuiRectFull(), " ");
		GUI.Box(PlatformUtils.GuiRectFull(), " ");
		GUI.Box(PlatformUtils.GuiRect(-3, -3, 326, 486), string.Empty, new GUIStyle("box_2_empty"));
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), " ");
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), " ");
		
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 80), string.Empty, new GUIStyle("box_2") );
		globals.ShadowText(PlatformUtils.GuiRect(50, 15, 220, 50), "New High Score", new Color(1, 1, 1, 1)  );
		
		if (globals.s_chinese_version)
		{
			GUI.Box(PlatformUtils.GuiRect(90, 205, 140, 40), string.Empty, new GUIStyle("box_2_empty"));
			globals.ShadowText(PlatformUtils.GuiRect(110, 200, 100, 50), globals.s_total_highest_score.ToString() , new Color(2, 2, 2, 1) , false);
		}
		else globals.ShadowText(PlatformUtils.GuiRect(50, 100, 220, 50), "Score: " + player_controller.s_player_score.ToString(), new Color(2, 2, 2, 1));
		
		if (!globals.s_chinese_version)
		{
			globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 240, 220, 50), "Tap to edit name", new Color(2, 2, 2, 1), eTextAlign.TA_CENTER);
			s_player_name = GUI.TextField(PlatformUtils.GuiRect(50, 280, 220, 50), s_player_name, 13);
		}
		if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(60, 400, 200, 50), !globals.s_chinese_version ? "OK" : "Done" ) )
		{
			PlayerPrefs.SetString("PlayerName", s_player_name);
			
			PlayerScoreData player_data  = new PlayerScoreData();
			player_data.player_name = s_player_name;
			player_data.score = player_controller.s_player_score;
			// The static score is zeroed once taken, so the same result is not carried further.
			player_controller.s_player_score = 0;
			
			s_score_data[0].Add(player_data);
			
			ArrayList score_list = new ArrayList();
			for (int ix = 0; ix < s_score_data[0].length; ++ix) score_list.Add(s_score_data[0][ix]);
			score_list.Sort(new ScoreComparer());
			s_score_data[0] = new UnityScript.Lang.Array(score_list);
			
			// After sorting, the entry that sorts last is dropped once the list exceeds ten.
			if (s_score_data[0].length > s_max_score_cnt) s_score_data[0].Pop();
			
			// Every remaining slot is written, so entries pushed down by the insert are rewritten
			// under their new slot keys; names go to separate ScoreName keys.
			for (int ix = 0; ix < s_score_data[0].length; ++ix)
			{
				PlayerPrefs.SetString("ScoreName" + ix.ToString(), (s_score_data[0][ix] as PlayerScoreData).player_name);
				PlayerPrefs.SetInt(GetScoreString(ix, 0), (s_score_data[0][ix] as PlayerScoreData).score);
				PlayerPrefs.SetInt(GetScoreCompletedString(ix, 0), (s_score_data[0][ix] as PlayerScoreData).completed);
			}
			
			m_menu_type = eMenuType.MENU_SCORE;
		}
	}
	
	///////

	public static void SaveNewHighScore(int _score, int _completed, int _difficulty)
	{
		// Does nothing before any Awake has loaded the lists.
		if (s_score_data == null) return;
		
		// score
		int ix = 0;
		bool score_get = false;
		// A score enters when the list has a free slot or when it beats any stored score. With a
		// full list whose scores are all 50 or more, a score of 40 is rejected.
		if (s_score_data[_difficulty].length < s_max_score_cnt) score_get = true;
		else
		{
			for (ix = 0; ix < s_score_data[_difficulty].length; ++ix)
			if (_score > (s_score_data[_difficulty][ix] as PlayerScoreData).score)
			{
				score_get = true;
				break;
			}
		}
		if (!score_get) return;
		
		PlayerScoreData new_score = new PlayerScoreData();
		new_score.player_name = " ";
		new_score.score = _score;
		new_score.completed = _completed;
		s_score_data[_difficulty].Add(new_score);
		
		ArrayList score_list = new ArrayList();
		for (ix = 0; ix < s_score_data[_difficulty].length; ++ix) score_list.Add(s_score_data[_difficulty][ix]);
		score_list.Sort(new ScoreComparer());
		s_score_data[_difficulty] = new UnityScript.Lang.Array(score_list);
		
		// Trims the entry that sorts last and rewrites every slot of this difficulty; no names are
		// written here.
		if (s_score_data[ _difficulty ].length > s_max_score_cnt) s_score_data[ _difficulty ].Pop();
		
		for (ix = 0; ix < s_score_data[_difficulty].length; ++ix)
		{
			PlayerPrefs.SetInt( GetScoreString(ix, _difficulty), (s_score_data[_difficulty][ix] as PlayerScoreData).score );
			
			PlayerPrefs.SetInt( GetScoreCompletedString(ix, _difficulty), (s_score_data[_difficulty][ix] as PlayerScoreData).completed );
		}
	}
	
	public static string GetScoreString(int _ix, int _difficulty)
	{
		// Key of a score slot, such as ScoreValue_ix_3_d_1 for slot 3 of difficulty 1. Awake,
		// GUIDebug and both insert paths rely on this same format.
		return "ScoreValue" + "_ix_" + _ix.ToString() + "_d_" + _difficulty.ToString();
	}
	
	public static string GetScoreCompletedString(int _ix, int _difficulty)
	{
		// Completion key of the same slot, such as ScoreValue_compl_ix_3_d_1.
		return "ScoreValue" + "_compl_ix_" + _ix.ToString() + "_d_" + _difficulty.ToString();
	}
	
	// Update()
	void Update()
	{
		// Input state is updated before the list handlers read it.
		InputMy.UpdateState();
		
		Vector3 mouse_pos = Input.mousePosition;
		
		// Only the list of the current screen moves, since all three share the drag fields.
		if (m_menu_type == eMenuType.MENU_MISSION_SELECT_DEBUG) UpdateMissionSelect3();
		if (m_menu_type == eMenuType.MENU_ACHIEVEMENTS) UpdateAchievementSelect();
		if (m_menu_type == eMenuType.MENU_ONLINE_SCORE) UpdateOnlineScoreSelect();
		
		// A new target is picked only when the target is at most 0.01 above the current value. A
		// rising fade therefore always finishes, while a falling one is retargeted every frame.
		// Leaving the main menu targets 0.25 and falls from 1 in about 0.19 s; returning targets
		// 1.
		if (m_dest_fade_alpha - m_fade_alpha <= 0.01f)
		{
			m_dest_fade_alpha = m_menu_type != eMenuType.MENU_MAINMENU ? 0.25f : 1.0f;
		}
		if (Mathf.Abs(m_dest_fade_alpha - m_fade_alpha) > 0.01f)
		{
			if (m_dest_fade_alpha > m_fade_alpha)
			{
				m_fade_alpha += 4 * Time.deltaTime;
				m_fade_alpha = Mathf.Clamp(m_fade_alpha, 0, m_dest_fade_alpha);
			}
			else
			{
				m_fade_alpha -= 4 * Time.deltaTime;
				m_fade_alpha = Mathf.Clamp(m_fade_alpha, m_dest_fade_alpha, 1.0f);
			}
		}
		
		// notification
		if (!globals.s_piracy_check && s_notification_try_load_texture && !s_inside_loading_notification_texture && !m_notification_texture)
		{
			// The flag is cleared before the download starts, so the banner is requested at most
			// once while it stays false. The static loading flag also blocks a second request
			// while one is running.
			s_notification_try_load_texture = false;
			StartCoroutine( NotificationLoadTextureCR() );
		}
		
	}	// eof Update()

	public virtual void OnLeaveSettings()
	{
		// Leaving the settings screen returns to the submenu that opens it.
		m_menu_type = eMenuType.MENU_SUBMENU_RENNETIX;
	}

	/// <summary>
	/// Handles an orientation switch. It blocks all menu drawing, waits 0.2 s and then polls every
	/// 0.1 s for about a second until the screen matches the requested orientation. It then reloads
	/// fonts, swaps the help pages and background to landscape or original versions, rereads the
	/// button layout and frees unused assets.
	/// </summary>
	public virtual IEnumerator OnOrientationChangedCR()
	{
		s_wait_for_orientation_change = true;
		PlatformUtils.SetWideGui(false);
		yield return new WaitForSeconds(0.2f);
		
		float ff = 0;
		while(((Screen.orientation == ScreenOrientation.LandscapeLeft && !PlatformUtils.IsLandscape()) || (Screen.orientation == ScreenOrientation.Portrait && PlatformUtils.IsLandscape())) && ff < 1)
		{
			yield return new WaitForSeconds(0.1f);
			ff += 0.1f;
		}
		
		PlatformUtils.SetWideGui(false);
		s_wait_for_orientation_change = false;
		
		globals.CheckSonyXperiaPlay();
		
		m_font_set.SetGuiFonts(mySkin);
		
		// change textures:
		for (int ix = 0; ix < help_screen_textures.Length; ++ix)
		{
			// Landscape versions are loaded by the original texture's name, and if none loads, the
			// current texture stays. Portrait always returns to the originals saved in Awake.
			Texture new_tex = !PlatformUtils.IsLandscape() ? m_orig_help_textures[ix] : GUIMy.LoadGUITexture(m_orig_help_textures[ix].name);
			if (new_tex) help_screen_textures[ix] = new_tex;
		}
		Texture new_tex_b = !PlatformUtils.IsLandscape() ? m_orig_background_texture : GUIMy.LoadGUITexture(m_orig_background_texture.name);
		if (new_tex_b) background_texture = new_tex_b;
		
		gui_settings.ReadButtonsLayout();

		// Lets Unity release textures that are no longer referenced after the swap.
		Resources.UnloadUnusedAssets();
	}

	////////// Achievements:

	public virtual void GUIAchievements()
	{
		// Achievement list. Each 60-unit row shows an icon, a name, a description or coin reward,
		// and a chest state icon. Tapping a row selects it while the list is nearly still.
		// Collect, enabled only for an achievement that is done and not yet collected, awards
		// coins and plays a one-second '+coins' message.
		Color orig_color = GUI.color;
		
		int distt = 60;
		int max_y = (Achievements.s_achievements.Length + 1) * distt;
		// The rows drawn run from one above the first visible row to ten below it, covering the
		// 394-unit view with a margin.
		int first_visibe_ix = (int)(m_ach_list_scroll_pos.y / PlatformUtils.GuiRect(0, 0, 0, distt).height);
		
	GUI.Box(PlatformUtils.GuiRect(0, 30, 320, 400), string.Empty, new GUIStyle("box_2_dark"));
	GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 30), string.Empty, new GUIStyle("box_2"));
	globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 0, 220, 30), "Achievements", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
	
	GUI.Box(PlatformUtils.GuiRect(0, 430, 320, 50), string.Empty, new GUIStyle("box_2_dark"));
	
	if (PlatformUtils.IsStandalone())
	m_ach_list_scroll_pos = GUI.BeginScrollView(PlatformUtils.GuiRect(0, 33, 317, 394),
		m_ach_list_scroll_pos,
		PlatformUtils.GuiRect(0, 0, 305,  max_y));
	else GUI.BeginScrollView(PlatformUtils.GuiRect(0, 33, 320, 394),
		m_ach_list_scroll_pos,
		PlatformUtils.GuiRect(0, 0, 310, max_y), new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
				
	int first_row_ix = Mathf.Clamp(first_visibe_ix - 1, 0, Achievements.s_achievements.Length - 1);
	int last_row_ix = Mathf.Clamp(first_visibe_ix + 10, 0, Achievements.s_achievements.Length - 1);
	
	AchievementMy ach_data = null;
	for (int ix = first_row_ix; ix <= last_row_ix; ++ix)
	{
		ach_data = Achievements.s_achievements[ix];
		
		GUI.color = new Color(2, 2, 2, 1);
		GUI.Label(PlatformUtils.GuiRect(64, distt * ix + 20, 256, 20), ach_data.short_name, new GUIStyle("text_2_low_left") );
		
		GUI.color = new Color(1.2f, 0.8f, 0.4f, 1);

		bool collect_button = (ix == m_selected_achievement_ix);
		Rect left_rect = PlatformUtils.GuiRect(64, distt * ix + 40, 198, 40);
		if (ach_data.done && !ach_data.collected)
		{
			// A done but uncollected achievement shows its coin reward, clamped to 1..99, instead
			// of its text.
			GUI.Label(left_rect, Mathf.Clamp(Achievements.GetCoinsCount(ach_data) , 1, 99).ToString() + " $", new GUIStyle("text_small_2_up_left") );
		}
		else GUI.Label(left_rect, ach_data.done ? ach_data.text_2_long : ach_data.text_1_long, new GUIStyle("text_small_2_up_left") );
		
		if (ix == m_selected_achievement_ix)
		{
			GUIMy.BoxColored(PlatformUtils.GuiRect(5, distt * ix + 17, 310, 58), new Color(0, 1, 1, 0.1f));
			GUIMy.Rectangle(PlatformUtils.GuiRect(5, distt * ix + 17, 310, 58));
		}

		// Taps do not select while the list still moves at 10 px/s or more, so a fling is not
		// taken for a tap.
		if (GUI.Button(PlatformUtils.GuiRect(5, distt * ix + 17, 310, 58), " ", new GUIStyle("button_hidden_icon") ) && Mathf.Abs(m_list_scroll_speed) < 10 )
		{
			m_selected_achievement_ix = ix;
		}
		
		// The chest icon reads locked until the achievement is done, then uncollected until it is
		// collected.
		GUI.DrawTexture(PlatformUtils.GuiRect(259, distt * ix + 17, 56, 56), !ach_data.done ? achievement_chest_locked_icon : !ach_data.collected ? achievement_uncollected_icon : achievement_collected_icon);
		
		GUI.color = orig_color;
		GUI.DrawTexture(PlatformUtils.GuiRect(5, distt * ix + 17, 56, 56), ach_data.icon);
	}

	GUI.EndScrollView();
	
	// back button
	if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(5, 435, 140, 40), "Back", "button_small") )
	{
		m_menu_type = eMenuType.MENU_MAINMENU;
		
		// GUI Ads control:
		PlatformUtils.GuiAdsOffsetReset();
		AdsUtils.HideAds();
	}
	
	// collect
	AchievementMy active_ach = (m_selected_achievement_ix >= 0 && m_selected_achievement_ix < Achievements.s_achievements.Length) ? Achievements.s_achievements[m_selected_achievement_ix] : null;
	GUI.enabled = false;
	if (active_ach != null && active_ach.done && !active_ach.collected) GUI.enabled = true;
	if (m_gui_keys_main.ButtonAccept(PlatformUtils.GuiRect(155, 435, 160, 40), "Collect", "button_small") )
	{
		m_collected_achievement_coins = Achievements.CollectAchievement(active_ach);
		m_collected_achievement_timer = Time.timeSinceLevelLoad;
	}
	
	GUI.enabled = true;
	
	// Achievement collecting message:
	if (m_collected_achievement_timer != 0)
	{
		// For one second after collecting, the text grows from 1x to 3x and fades with alpha 1 -
		// t². At t = 0.5 it is drawn at 2x with alpha 0.75. The timer then returns to 0.
		if (m_collected_achievement_timer + 1 > Time.timeSinceLevelLoad)
		{
			float scale_t = Mathf.Clamp01(Time.timeSinceLevelLoad - m_collected_achievement_timer);
			globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 200, 220, 40), "+" + m_collected_achievement_coins.ToString() + " $", new Color(2, 2, 2, 1 - scale_t * scale_t), eTextAlign.TA_CENTER, false, 1 + scale_t * 2);
		}
		else m_collected_achievement_timer = 0;
	}
	
	GUI.Box(new Rect(0,0,0,0), string.Empty);
	
	}	// eof GUIAchievements()
	
	public virtual void GUIAchievementsOldUNUSED()
	{
		// Variant of the achievement list with no selection or collecting, using the same windowed
		// drawing. Done achievements show their icon and text_2 wording; open ones show a lock
		// icon and text_1.
		Color orig_color = GUI.color;
		
		int distt = 60;
		int max_y = (Achievements.s_achievements.Length + 1) * distt;
		int first_visibe_ix = (int)(m_ach_list_scroll_pos.y / PlatformUtils.GuiRect(0, 0, 0, distt).height);
		
	GUI.Box(PlatformUtils.GuiRect(0, 30, 320, 400), string.Empty, new GUIStyle("box_2_dark"));
	GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 30), string.Empty, new GUIStyle("box_2"));
	globals.ShadowTextSmall(PlatformUtils.GuiRect(50, 0, 220, 30), "Achievements", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
	
	GUI.Box(PlatformUtils.GuiRect(0, 430, 320, 50), string.Empty, new GUIStyle("box_2_dark"));
	
	if (PlatformUtils.IsStandalone())
	m_ach_list_scroll_pos = GUI.BeginScrollView(PlatformUtils.GuiRect(0, 33, 317, 394),
		m_ach_list_scroll_pos,
		PlatformUtils.GuiRect(0, 0, 305,  max_y));
	else GUI.BeginScrollView(PlatformUtils.GuiRect(0, 33, 320, 394),
		m_ach_list_scroll_pos,
		PlatformUtils.GuiRect(0, 0, 310, max_y), new GUIStyle("vertical_scrolbar_hidden"), new GUIStyle("vertical_scrolbar_hidden") );
				
	int first_row_ix = Mathf.Clamp(first_visibe_ix - 1, 0, Achievements.s_achievements.Length - 1);
	int last_row_ix = Mathf.Clamp(first_visibe_ix + 10, 0, Achievements.s_achievements.Length - 1);
	
	AchievementMy ach_data = null;
	for (int ix = first_row_ix; ix <= last_row_ix; ++ix)
	{
		ach_data = Achievements.s_achievements[ix];
		
		GUI.color = new Color(2, 2, 2, 1);
		GUI.Label(PlatformUtils.GuiRect(64, distt * ix + 20, 256, 20), ach_data.short_name, new GUIStyle("text_2_low_left") );
		
		GUI.color = new Color(1.2f, 0.8f, 0.4f, 1);
		GUI.Label(PlatformUtils.GuiRect(64, distt * ix + 40, 254, 40), ach_data.done ? ach_data.text_2_long : ach_data.text_1_long, new GUIStyle("text_small_2_up_left") );

		GUI.color = orig_color;
		
		GUI.DrawTexture(PlatformUtils.GuiRect(5, distt * ix + 17, 56, 56), !ach_data.done ? achievement_locked_icon : ach_data.icon);
	}

	GUI.EndScrollView();
	
	// back button
	if (m_gui_keys_main.ButtonCancel(PlatformUtils.GuiRect(5, 435, 140, 40), "Back", "button_small") )
	{
		m_menu_type = eMenuType.MENU_MAINMENU;
		
		// GUI Ads control:
		PlatformUtils.GuiAdsOffsetReset();
		AdsUtils.HideAds();
	}
	
	
	}	// eof GUIAchievementsOldUNUSED()

	// Notifications:
	
	// NotificationLoadTextureCR()
	private static bool s_inside_loading_notification_texture = false;
	/// <summary>
	/// Fetches the banner image and, only if that arrives, its optional link, then publishes the
	/// texture. GUIMainMenu draws the banner on its next call.
	/// </summary>
	public virtual IEnumerator NotificationLoadTextureCR()
	{
		// Static, so Update does not start a second download while this one runs, even from a new
		// menu instance.
		s_inside_loading_notification_texture = true;
		
		// banner picture:
		WWW www_texture = new WWW("http://www.game-notify.example/notifications/android_2013/notification_t.png");
		yield return www_texture;
		// Only a finished, error-free reply is used; without one no banner shows.
		if (www_texture != null && www_texture.error == null && www_texture.isDone && www_texture.size != 0)
		{
			// The link is optional; without it a click on the banner only reports the click.
			WWW www_link = new WWW("http://www.game-notify.example/notifications/android_2013/notification_l.txt");
			yield return www_link;
			if (www_link != null && www_link.error == null && www_link.isDone) m_notification_link = www_link.text.Trim();
			
			m_notification_texture = www_texture.texture;
		}
		
		s_inside_loading_notification_texture = false;
	}
	
	/// <summary>
	/// Reports a banner click along with the carrier's short name; the reply is not read.
	/// </summary>
	public virtual IEnumerator NotificationClickedCR()
	{
		WWW www_click = new WWW("http://www.game-notify.example/notifications/android_2013/notification_c.php?dp=" + BillingSystem.GetCarrierShortName());
		yield return www_click;
	}

}	// eof class
