// The menu scene as the example builds it, started from a fresh install's saved state, with the
// notification server stand-in on 127.0.0.1 serving a folder of the test's own.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static readonly List<string> log = new List<string>();
	public static readonly List<string> requests = new List<string>();
	public static string folder;
	static NotifyServer s_server;

	public static gui_main_menu menu => (gui_main_menu)GameObject.Find("Main Menu").GetComponent(typeof(gui_main_menu));

	/// <summary>No saved state, nothing bought, no server files; the game's statics as a new process has them.</summary>
	public static void Reset()
	{
		PlayerPrefs.DeleteAll();
		Achievements.ClearAllAchievements();
		CarrierBilling.Clear(BillingSystem.BIT_UNLOCK_FULL_GAME);
		player_controller.s_player_coins = 0;
		globals.s_debug = false;
		gui_main_menu.s_new_difficulty_unlocked = false;
		gui_main_menu.s_mission_selected_ix = 0;
		s_server?.Dispose();
		folder = Directory.CreateTempSubdirectory().FullName;
		s_server = new NotifyServer(folder, 0, path => { lock (requests) requests.Add(path); });
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + s_server.port);
		Player.log = log.Add;
		log.Clear();
		requests.Clear();
	}

	/// <summary>Starts the game again on the saved state, as a new process would, and runs it a while.</summary>
	public static void Start(float _seconds = 1)
	{
		SetStatic("s_score_data", null);
		SetStatic("s_rennetix_check_done", false);
		gui_main_menu.s_notification_try_load_texture = true;
		Scenes.Load("menu");
		Player.Run(_seconds);
	}

	public static void StopServer() => s_server.Dispose();

	public static void Click(string _text)
	{
		Assert.True(Player.Click(_text), "no enabled control \"" + _text + "\"");
	}

	public static bool Shows(string _text) => Player.screen.Any(d => d.text == _text);

	public static Drawn Control(string _text) => Player.screen.Last(d => d.text == _text);

	public static T Field<T>(object _target, string _name) => (T)_target.GetType().GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_target);

	static void SetStatic(string _name, object _value) => typeof(gui_main_menu).GetField(_name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, _value);
}
