// The scenes, built as Unity's scene files would: objects, their components and the fields set in
// the inspector, with blank placeholder textures for the art.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Sets the build's levels for the named scene and starts the player on its first level.</summary>
	public static void Load(string _scene)
	{
		Screen.SetResolution(480, 800, true);
		if (_scene == "menu")
		{
			// A 24-level build whose level 0 is the menu; the game's levels are not here and load empty.
			Player.levels = new Action[24];
			Player.levels[0] = Menu;
		}
		else if (_scene == "skinned-mesh") Player.levels = new Action[] { () => new GameObject("Skinned Mesh").AddComponent(typeof(ProceduralSkinnedMesh)) };
		else if (_scene == "response-curve") Player.levels = new Action[] { () => new GameObject("Response Curve").AddComponent(typeof(ResponseCurveTest)) };
		else throw new ArgumentException("no scene " + _scene);
		Player.Boot();
	}

	static void Menu()
	{
		GameObject music = new GameObject("Music");
		music.AddComponent(typeof(AudioSource));

		// Inactive until every inspector field is set, so Awake sees them.
		GameObject go = new GameObject("Main Menu");
		go.SetActive(false);
		gui_settings settings = (gui_settings)go.AddComponent(typeof(gui_settings));
		settings.chain_texture = Art("chain");
		settings.white_texture = Art("white");
		FontSet fonts = (FontSet)go.AddComponent(typeof(FontSet));
		fonts.font_small = new Font { name = "font_small" };
		fonts.font_big = new Font { name = "font_big" };

		gui_main_menu menu = (gui_main_menu)go.AddComponent(typeof(gui_main_menu));
		menu.mySkin = new GUISkin { name = "menu_skin" };
		menu.hole_texture = Art("hole");
		menu.green_textures = Arts("green", 2);
		menu.siberia_textures = Arts("siberia", 2);
		menu.egypt_textures = Arts("egypt", 2);
		menu.sea_textures = Arts("sea", 4);
		menu.help_screen_textures = Arts("help", 3);
		menu.background_texture = Art("background");
		menu.star_texture = Art("star");
		menu.achievement_locked_icon = Art("achievement_locked");
		menu.achievement_chest_locked_icon = Art("achievement_chest_locked");
		menu.achievement_collected_icon = Art("achievement_collected");
		menu.achievement_uncollected_icon = Art("achievement_uncollected");
		menu.mission_gradient_texture = Art("mission_gradient");
		menu.game_center_icon = Art("game_center");
		menu.open_feint_icon = Art("open_feint");
		menu.online_score_icon = Art("online_score");
		menu.portrait_texture = Art("portrait");
		menu.landscape_texture = Art("landscape");
		menu.notification_badge_icon = Art("notification_badge");
		menu.settings_icon = Art("settings");
		go.SetActive(true);
	}

	static Texture Art(string _name) => new Texture2D(4, 4) { name = _name };

	static Texture[] Arts(string _name, int _count) => Enumerable.Range(1, _count).Select(n => Art(_name + "_" + n)).ToArray();
}
