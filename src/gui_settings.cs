/*
 * Draws a settings page on the 320x480 layout with a music volume slider and a grid of button
 * layouts, writing each change to PlayerPrefs at once. The volume is kept in no field: each GUI
 * pass reads the saved value, and a moved slider saves it and sets the "Music" object's volume.
 * The layout lives in the static s_buttons_layout, read in Awake and again by ClearSettings, so
 * other code reads it without an instance. Back calls OnLeaveSettings on the gui_main_menu of the
 * same object.
 */
using UnityEngine;

/// <summary>
/// The player's settings screen: the music volume and the layout of the on-screen buttons, both
/// saved in PlayerPrefs.
/// </summary>
[System.Serializable]
public class gui_settings : MonoBehaviour
{
	public Texture chain_texture;
	public Texture white_texture;

	[HideInInspector]
	public static eButtonLayout s_buttons_layout = eButtonLayout.BL_MID;
	/// <summary>
	/// Indexed by eButtonLayout.
	/// </summary>
	static string[] s_buttons_layout_texts = { "Middle", "Left", "Left Down", "Right", "Right Down", "Landscape" };
	const string s_music_volume_key = "music_volume";
	const string s_buttons_layout_key = "buttons_layout";

	void Awake()
	{
		ReadButtonsLayout();
	}

	public virtual void GUIPlayerSettings()
	{
		// GUIMy must be on the same object, since Back is drawn through it.
		GUIMy gui_keys = GetComponent(typeof(GUIMy)) as GUIMy;
		
		GUI.Box(PlatformUtils.GuiRect(0, 0, 320, 480), string.Empty, new GUIStyle("box_2_dark"));
		globals.ShadowText(PlatformUtils.GuiRect(0, 20, 320, 40), "Settings", new Color(2, 2, 2, 2));
		
		// music volume, applied at once:
		globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 90, 320, 30), "Music volume", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
		float volume = PlayerPrefs.GetFloat(s_music_volume_key, 1);
		float new_volume = GUI.HorizontalSlider(PlatformUtils.GuiRect(30, 130, 260, 30), volume, 0, 1);
		// An untouched slider returns the saved value, so PlayerPrefs is written only when it
		// moves.
		if (new_volume != volume)
		{
			PlayerPrefs.SetFloat(s_music_volume_key, new_volume);
			RennetixUpdateMusicVolume();
		}
		
		// buttons layout:
		globals.ShadowTextSmall(PlatformUtils.GuiRect(0, 190, 320, 30), "Buttons layout", new Color(2, 2, 2, 2), eTextAlign.TA_CENTER);
		// Six texts in two columns make three rows, each index matching eButtonLayout.
		int layout = GUI.SelectionGrid(PlatformUtils.GuiRect(10, 230, 300, 150), (int)s_buttons_layout, s_buttons_layout_texts, 2, new GUIStyle("button_small"));
		if (layout != (int)s_buttons_layout)
		{
			s_buttons_layout = (eButtonLayout)layout;
			PlayerPrefs.SetInt(s_buttons_layout_key, layout);
		}
		
		// Back
		if (gui_keys.ButtonCancel(PlatformUtils.GuiRect(20, 420, 280, 50), "Back"))
		{
			(GetComponent(typeof(gui_main_menu)) as gui_main_menu).OnLeaveSettings();
		}
	}	// eof GUIPlayerSettings()

	/// <summary>
	/// Sets the "Music" object's volume to the saved one.
	/// </summary>
	public virtual void RennetixUpdateMusicVolume()
	{
		GameObject music = GameObject.Find("Music");
		// Nothing changes while there is no "Music" object or it has no AudioSource.
		if (music && music.audio) music.audio.volume = PlayerPrefs.GetFloat(s_music_volume_key, 1);
	}

	public static void ClearSettings()
	{
		PlayerPrefs.DeleteKey(s_music_volume_key);
		PlayerPrefs.DeleteKey(s_buttons_layout_key);
		ReadButtonsLayout();
	}

	public static void ReadButtonsLayout()
	{
		// A missing key gives BL_MID.
		s_buttons_layout = (eButtonLayout)PlayerPrefs.GetInt(s_buttons_layout_key, (int)eButtonLayout.BL_MID);
	}
}
