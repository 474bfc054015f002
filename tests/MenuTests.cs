// The menu scene driven through its screens, and the rules they rest on.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test begins with Game.Reset, which deletes saved prefs, purchases and achievements, resets
/// the game statics and serves a new empty temp folder, so state from an earlier test does not
/// carry over. Game.Start then loads the menu scene and runs Math.Round(1 / (1/60)) = 60 frames.
/// </summary>
public class MenuTests
{
	[Fact]
	public void StartUp_LoadsSavedStateAndPlaysMusic()
	{
		Game.Reset();
		// Prefs set before Start act as the previous session's saved state, because Start rebuilds
		// the scene as a new process would.
		PlayerPrefs.SetInt("MissionSelectDifficulty", 1);
		PlayerPrefs.SetInt("unlocked_difficulty", 2);
		PlayerPrefs.SetInt("player_coins", 40);
		PlayerPrefs.SetInt("level_ix", 2);
		PlayerPrefs.SetFloat("music_volume", 0.5f);
		Game.Start();

		Assert.Equal(1, globals.s_difficulty);
		Assert.Equal(2, globals.s_unlocked_difficulty);
		Assert.Equal(40, player_controller.s_player_coins);
		Assert.True(Game.Shows("Continue"));
		AudioSource music = GameObject.Find("Music").audio;
		Assert.True(music.isPlaying);
		Assert.Equal(0.5f, music.volume);
	}

	[Fact]
	public void SignIn_ReportsTheServiceDidNotTakeStayToBeSent()
	{
		Game.Reset();
		// With a top score and every achievement saved, the test expects start-up to leave neither
		// reported marker set.
		PlayerPrefs.SetInt(gui_main_menu.GetScoreString(0, 0), 100);
		Achievements.CompleteAllAchievements();
		Game.Start();
		Assert.False(PlayerPrefs.HasKey("score_reported_d_0"));
		Assert.False(PlayerPrefs.HasKey("achievement_reported_0"));
	}

	[Fact]
	public void FullGameCheck_ClearsCheckpointPastFreeLevelsUnlessBought()
	{
		Game.Reset();
		// Without the full game bought, a level_ix of 4 is expected to be wiped, so the menu
		// offers New Game instead of Continue.
		PlayerPrefs.SetInt("level_ix", 4);
		Game.Start();
		Assert.False(PlayerPrefs.HasKey("level_ix"));
		Assert.True(Game.Shows("New Game"));

		// Reset again because the purchase and the prefs are static and would otherwise carry into
		// the second half.
		Game.Reset();
		CarrierBilling.Purchase(BillingSystem.BIT_UNLOCK_FULL_GAME);
		PlayerPrefs.SetInt("level_ix", 4);
		Game.Start();
		Assert.Equal(4, PlayerPrefs.GetInt("level_ix"));
		Assert.True(Game.Shows("Continue"));
	}

	[Fact]
	public void MainMenu_ShowsItsButtonsWithRestartGreyWithoutCheckpoint()
	{
		Game.Reset();
		Game.Start();
		// Only controls of kind Button are compared, in draw order. Without a checkpoint, Restart
		// game is drawn as a Box, so it is not among them.
		Assert.Equal(new[] { "New Game", "High Scores", "Achievements", "settings", "Exit game" }, Player.screen.Where(d => d.kind == "Button").Select(d => d.text));
		Assert.Equal("Box", Game.Control("Restart game").kind);
	}

	[Fact]
	public void MenuKeys_ArrowsMoveFocusReturnPressesEscapeGoesBack()
	{
		Game.Reset();
		Game.Start();
		// Each Press takes two frames, with the key down in one and up in the next. The test
		// expects two Down presses to move focus onto High Scores and Return to open it.
		Player.Press(KeyCode.DownArrow);
		Player.Press(KeyCode.DownArrow);
		Assert.Equal("button_focused", Game.Control("High Scores").style);
		Player.Press(KeyCode.Return);
		Assert.True(Game.Shows("Completed"));
		Player.Press(KeyCode.Escape);
		Assert.True(Game.Shows("New Game"));
	}

	[Fact]
	public void MainMenu_ContinueLoadsCheckpointAtItsDifficulty()
	{
		Game.Reset();
		PlayerPrefs.SetInt("level_ix", 2);
		PlayerPrefs.SetInt("difficulty", 2);
		Game.Start();
		// Click taps the centre of the last-drawn enabled Continue control, which takes two
		// frames. The level load itself happens at the end of a later frame, so Run(0.1f), six
		// frames, lets "level 2 loaded" reach the log.
		Game.Click("Continue");
		Player.Run(0.1f);
		Assert.Contains("level 2 loaded", Game.log);
		Assert.Equal(2, globals.s_difficulty);
		Assert.True(globals.s_load_check_point);
	}

	[Fact]
	public void MainMenu_ExitGoesThroughBillingSdkAndQuits()
	{
		Game.Reset();
		Game.Start();
		// No Run follows, because once quit is set Player.Frame returns at once, so "quit" stays
		// the last log line.
		Game.Click("Exit game");
		Assert.True(CarrierBilling.exited);
		Assert.True(Player.quit);
		Assert.Equal("quit", Game.log.Last());
	}

	[Fact]
	public void MainMenu_BackgroundFadesOnOtherScreensAndBack()
	{
		Game.Reset();
		Game.Start();
		Game.Click("New Game");
		// Sixty frames let the fade settle. Game.Field reads the private m_fade_alpha by
		// reflection, and the exact comparison expects it to stop at 0.25 and then at 1.
		Player.Run(1);
		Assert.Equal(0.25f, Game.Field<float>(Game.menu, "m_fade_alpha"));
		Game.Click("Back");
		Player.Run(1);
		Assert.Equal(1f, Game.Field<float>(Game.menu, "m_fade_alpha"));
	}

	[Fact]
	public void StageSelection_StartSavesShowsTutorialOnceAndLoadsFirstLevel()
	{
		Game.Reset();
		PlayerPrefs.SetInt("unlocked_difficulty", 2);
		Game.Start();
		Game.Click("New Game");
		// Hard is clickable only because unlocked_difficulty 2 was saved.
		Game.Click("Hard");
		Game.Click("Start");
		Assert.Equal(0, PlayerPrefs.GetInt("MissionSelectGameMode", -1));
		Assert.Equal(2, PlayerPrefs.GetInt("MissionSelectDifficulty"));
		// Each tutorial page gets 12 frames to appear before Space dismisses it. The 180 frames
		// after the last page cover the level load.
		for (int page = 2; page <= 3; ++page)
		{
			Player.Run(0.2f);
			Assert.True(Game.Shows("help_" + page));
			Player.Press(KeyCode.Space);
		}
		Player.Run(3);
		Assert.Contains("level 2 loaded", Game.log);

		// Clearing the log makes the next assertion prove a fresh load. On the second start the
		// tutorial is expected not to show, so six frames are enough.
		Game.log.Clear();
		Game.Start();
		Game.Click("New Game");
		Game.Click("Start");
		Player.Run(0.1f);
		Assert.Contains("level 2 loaded", Game.log);
	}

	[Fact]
	public void StageSelection_LockedDifficultyIgnoresClicks()
	{
		Game.Reset();
		Game.Start();
		Game.Click("New Game");
		// Normal is locked on a fresh install, so the click leaves the difficulty at 0 and two
		// achievement_locked images are drawn.
		Game.Click("Normal");
		Assert.Equal(0, globals.s_difficulty);
		Assert.Equal(2, Player.screen.Count(d => d.text == "achievement_locked"));
	}

	[Fact]
	public void StageSelection_SecondClickOnSelectedStartsOnlyWithinASecond()
	{
		Game.Reset();
		// A tutorial_views_cnt2 of 1 is expected to skip the tutorial, so Start goes straight to
		// the level.
		PlayerPrefs.SetInt("tutorial_views_cnt2", 1);
		Game.Start(0.1f);
		Game.Click("New Game");
		Game.Click("Easy");
		Assert.True(Game.Shows("Start"));
		// After 90 frames, the next click on Easy falls outside the one-second window. The click
		// that follows comes two frames later and starts level 2.
		Player.Run(1.5f);
		Game.Click("Easy");
		Assert.DoesNotContain("level 2 loaded", Game.log);
		Game.Click("Easy");
		Player.Run(0.1f);
		Assert.Contains("level 2 loaded", Game.log);
	}

	[Fact]
	public void StageSelection_NewlyUnlockedStageIsPreselectedAndAnnounced()
	{
		Game.Reset();
		PlayerPrefs.SetInt("unlocked_difficulty", 1);
		gui_main_menu.s_new_difficulty_unlocked = true;
		Game.Start();
		Game.Click("New Game");
		Assert.Equal(1, globals.s_difficulty);
		Assert.True(Game.Shows("New stage unlocked!"));
		Assert.Equal("button_focused", Game.Control("Normal").style);
	}

	[Fact]
	public void RestartGame_AsksAndStartsAgainFromFirstLevel()
	{
		Game.Reset();
		PlayerPrefs.SetInt("level_ix", 2);
		PlayerPrefs.SetInt("tutorial_views_cnt2", 1);
		Game.Start();
		Game.Click("Restart game");
		// Start on the restart screen first asks for confirmation. No closes the question; Yes is
		// expected to load level 2 and delete level_ix.
		Game.Click("Start");
		Assert.True(Game.Shows("Are you sure to reset game process?"));
		Game.Click("No");
		Assert.False(Game.Shows("Are you sure to reset game process?"));
		Game.Click("Start");
		Game.Click("Yes");
		Player.Run(0.1f);
		Assert.Contains("level 2 loaded", Game.log);
		Assert.False(PlayerPrefs.HasKey("level_ix"));
	}

	[Fact]
	public void Help_PagesThroughPicturesAndClosesToSubmenu()
	{
		Game.Reset();
		Game.Start();
		Game.Click("settings");
		Game.Click("Help");
		// Help opens on help_1. After the last page, 180 frames let the screen close back to the
		// submenu, where About is drawn.
		for (int page = 1; page <= 3; ++page)
		{
			Player.Run(0.2f);
			Assert.True(Game.Shows("help_" + page));
			Player.Press(KeyCode.Space);
		}
		Player.Run(3);
		Assert.True(Game.Shows("About"));
	}

	[Fact]
	public void HighScores_ListTheChosenDifficulty()
	{
		Game.Reset();
		Game.Start();
		// A score saved for difficulty 1 is hidden on the default tab and appears once Normal is
		// picked, with its completion shown as "70 %".
		gui_main_menu.SaveNewHighScore(500, 70, 1);
		Game.Click("High Scores");
		Assert.False(Game.Shows("500"));
		Game.Click("Normal");
		Assert.True(Game.Shows("500"));
		Assert.True(Game.Shows("70 %"));
		Game.Click("Back");
		Assert.True(Game.Shows("New Game"));
	}

	[Fact]
	public void SaveNewHighScore_KeepsTopTenSortedAndReadsThemBack()
	{
		Game.Reset();
		Game.Start();
		// Scores 10 to 110 and then 5 make twelve saves. Only ten slots are kept, highest first,
		// so slot 0 holds 110, slot 9 holds 20, and 10 and 5 are dropped.
		for (int ix = 1; ix <= 11; ++ix) gui_main_menu.SaveNewHighScore(ix * 10, ix, 0);
		gui_main_menu.SaveNewHighScore(5, 0, 0);
		Assert.Equal(110, PlayerPrefs.GetInt(gui_main_menu.GetScoreString(0, 0)));
		Assert.Equal(20, PlayerPrefs.GetInt(gui_main_menu.GetScoreString(9, 0)));

		Game.Start();
		Game.Click("High Scores");
		// The first right-aligned, all-digit text is the top row of the table.
		Assert.Equal("110", Player.screen.First(d => d.style == "text_small_right_no_word_wrap" && d.text.All(char.IsDigit)).text);
		Assert.True(Game.Shows("20"));
		Assert.False(Game.Shows("10"));
	}

	[Fact]
	public void EnterScore_KeepsTheNewScoreWithRoomAndReadsItBack()
	{
		Game.Reset();
		Game.Start();
		gui_main_menu.SaveNewHighScore(500, 70, 0);
		player_controller.s_player_score = 800;
		// Setting the private m_menu_type by reflection opens the enter-score screen directly,
		// with 800 as the current score.
		typeof(gui_main_menu).GetField("m_menu_type", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Game.menu, eMenuType.MENU_ENTER_SCORE);
		Player.Run(0.1f);
		Game.Click("OK");
		Assert.True(Game.Shows("800"));
		Assert.True(Game.Shows("500"));
		// 800 outranks 500, so 500 and its completion of 70 move down to slot 1.
		Assert.Equal(70, PlayerPrefs.GetInt(gui_main_menu.GetScoreCompletedString(1, 0)));

		Game.Start();
		Game.Click("High Scores");
		Assert.True(Game.Shows("800"));
		Assert.True(Game.Shows("500"));
	}

	[Fact]
	public void Achievements_CollectAddsCoinsOnceAndListScrolls()
	{
		Game.Reset();
		Game.Start();
		Achievements.CompleteAllAchievements();
		Game.Click("Achievements");
		Drawn row = Game.Control("Siberian Frost");
		// Tapping the row's top-left corner selects it before Collect.
		Player.Tap(row.rect.x, row.rect.y);
		Game.Click("Collect");
		Assert.True(Game.Shows("+20 $"));
		Assert.Equal(20, PlayerPrefs.GetInt("player_coins"));
		Assert.False(Game.Control("Collect").enabled);
		// A second collect of that entry is expected to return 0 and leave the coins at 20.
		Assert.Equal(0, Achievements.CollectAchievement(Achievements.s_achievements[2]));
		Assert.Equal(20, player_controller.s_player_coins);

		Assert.False(Game.Shows("Last Armada"));
		// Holding DownArrow for 60 frames scrolls the list far enough to draw Last Armada. The
		// frame after KeyUp releases the key.
		Player.KeyDown(KeyCode.DownArrow);
		Player.Run(1);
		Player.KeyUp(KeyCode.DownArrow);
		Player.Frame();
		Assert.True(Game.Shows("Last Armada"));
	}

	[Fact]
	public void Submenu_LeadsToSettingsHelpAboutAndBack()
	{
		Game.Reset();
		Game.Start();
		Game.Click("settings");
		Assert.True(new[] { "Settings", "Help", "About", "Back" }.All(Game.Shows));
		Game.Click("Back");
		Assert.True(Game.Shows("New Game"));
	}

	[Fact]
	public void Settings_SavesVolumeAndLayoutAcrossARestart()
	{
		Game.Reset();
		Game.Start();
		Game.Click("settings");
		Game.Click("Settings");
		Drawn slider = Player.screen.Single(d => d.kind == "Slider");
		// A tap a quarter of the way along the slider, one point below its top, sets the volume to
		// 0.25, checked to three decimals.
		Player.Tap(slider.rect.x + slider.rect.width / 4, slider.rect.y + 1);
		Assert.Equal(0.25f, GameObject.Find("Music").audio.volume, 3);
		Game.Click("Left Down");
		Game.Click("Back");
		Assert.True(Game.Shows("About"));

		// Overwriting the layout in memory shows that the restart reads it back from saved state.
		gui_settings.s_buttons_layout = eButtonLayout.BL_MID;
		Game.Start();
		Assert.Equal(0.25f, GameObject.Find("Music").audio.volume, 3);
		Assert.Equal(eButtonLayout.BL_LEFT_DOWN, gui_settings.s_buttons_layout);
	}

	[Fact]
	public void About_ShowsVersionAndTheTelecomDisclaimerOnlyForThatCarrier()
	{
		Game.Reset();
		Game.Start();
		Game.Click("settings");
		Game.Click("About");
		Assert.True(Game.Shows("Version number: 1.0.1"));
		Assert.DoesNotContain(Player.screen, d => d.text.StartsWith("免责申明"));
		Game.Click("Back");
		// The carrier is set between visits, and reopening About then draws the disclaimer that
		// was absent before.
		BillingSystem.s_carrier = BillingSystemCarrier.BSC_CHINA_TELECOM;
		Game.Click("About");
		Assert.Contains(Player.screen, d => d.text.StartsWith("免责申明"));
	}

	[Fact]
	public void DebugMenu_MissionSelectStepsWithKeysAndWheelAndStartsThatMission()
	{
		Game.Reset();
		PlayerPrefs.SetInt("tutorial_views_cnt2", 1);
		globals.s_debug = true;
		Game.Start();
		// With s_debug on, the version text is a clickable control that leads to the debug menu.
		Game.Click(gui_main_menu.s_versions_text);
		Game.Click("Mission Select");
		Player.Run(1);
		Assert.True(Game.Shows("Complete the mission"));
		// Scroll(-1) turns the wheel toward the user, which reaches OnGUI as delta y +1. Together
		// with one Down press, the test expects index 2, and Start then loads level 8.
		Player.Scroll(-1);
		Player.Run(1);
		Player.Press(KeyCode.DownArrow);
		Player.Run(1);
		Assert.Equal(2, gui_main_menu.s_mission_selected_ix);
		Game.Click("Start");
		Player.Run(0.1f);
		Assert.Contains("level 8 loaded", Game.log);
	}

	[Fact]
	public void DebugMenu_ButtonsClearAndSetTheirState()
	{
		Game.Reset();
		CarrierBilling.Purchase(BillingSystem.BIT_UNLOCK_FULL_GAME);
		PlayerPrefs.SetInt("tutorial_views_cnt2", 1);
		PlayerPrefs.SetInt("player_coins", 7);
		globals.s_debug = true;
		Game.Start();
		Game.Click(gui_main_menu.s_versions_text);
		// Each button is clicked in turn, two frames apiece. Add High Score is expected to put 40
		// in slot 0 of difficulty 2.
		Game.Click("Clear Full game");
		Game.Click("Clear Coins");
		Game.Click("Clear Tutorial");
		Game.Click("Complete Achvmts");
		Game.Click("Add High Score");
		Assert.False(BillingSystem.IsBought(BillingSystem.BIT_UNLOCK_FULL_GAME));
		Assert.Equal(0, player_controller.s_player_coins);
		Assert.False(PlayerPrefs.HasKey("tutorial_views_cnt2"));
		Assert.True(Achievements.s_achievements.All(a => a.done));
		Assert.Equal(40, PlayerPrefs.GetInt(gui_main_menu.GetScoreString(0, 2)));
		Game.Click("Load Victory Level");
		Player.Run(0.1f);
		Assert.Contains("level 23 loaded", Game.log);
	}
}
