using UnityEngine;

/// <summary>
/// Platform tests and the GUI layout. Screens are laid out on a 320x480 portrait page (854x480 while
/// the wide GUI is on) that GuiRect stretches over the whole screen, moved down by the offsets of
/// SetGuiOffsetY and of the ad banner.
/// </summary>
public class PlatformUtils
{
	static bool s_wide_gui = false;
	static float s_gui_offset_y = 0;
	/// <summary>
	/// Layout units the ad banner takes at the top while it is shown; 0 without it.
	/// </summary>
	static float s_ads_offset_y = 0;
	const float s_ads_banner_height = 50;

	public static bool IsStandalone()
	{
		return Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.LinuxPlayer;
	}

	public static bool IsAndroid()
	{
		return Application.platform == RuntimePlatform.Android;
	}

	public static bool IsIPhoneOrIPad()
	{
		return Application.platform == RuntimePlatform.IPhonePlayer;
	}

	// An iPad's shorter side has 768 pixels or more.
	public static bool IsIPhone()
	{
		return IsIPhoneOrIPad() && Mathf.Min(GetScreenWidth(), GetScreenHeight()) < 768;
	}

	public static bool IsLandscape()
	{
		return GetScreenWidth() > GetScreenHeight();
	}

	public static int GetScreenWidth()
	{
		return Screen.width;
	}

	public static int GetScreenHeight()
	{
		return Screen.height;
	}

	// Only the Xperia Play build lets the player turn the menu.
	public static bool IsPortraitLandsapeChangeAllowed()
	{
		return globals.s_sony_xperia;
	}

	public static bool IsOnlineScoreAvailable()
	{
		return IsAndroid() || IsIPhoneOrIPad();
	}

	public static void SetWideGui(bool _wide)
	{
		s_wide_gui = _wide;
	}

	/// <summary>
	/// In screen points.
	/// </summary>
	public static void SetGuiOffsetY(float _offset_y)
	{
		s_gui_offset_y = _offset_y;
	}

	/// <summary>
	/// Moves the GUI down under the ad banner; true when it was not there yet.
	/// </summary>
	public static bool GuiAdsOffset()
	{
		bool was_set = s_ads_offset_y != 0;
		s_ads_offset_y = s_ads_banner_height;
		return !was_set;
	}

	public static void GuiAdsOffsetReset()
	{
		s_ads_offset_y = 0;
	}

	static float ScaleX()
	{
		return GetScreenWidth() / (s_wide_gui ? 854.0f : 320.0f);
	}

	static float ScaleY()
	{
		return GetScreenHeight() / 480.0f;
	}

	public static Rect GuiRect(float _x, float _y, float _width, float _height)
	{
		return new Rect(_x * ScaleX(), (_y + s_ads_offset_y) * ScaleY() + s_gui_offset_y, _width * ScaleX(), _height * ScaleY());
	}

	/// <summary>
	/// Not stretched: the size keeps its shape, scaled by the smaller factor and centred where GuiRect
	/// would put it.
	/// </summary>
	public static Rect GuiRectNS(float _x, float _y, float _width, float _height)
	{
		Rect rect = GuiRect(_x, _y, _width, _height);
		float scale = Mathf.Min(ScaleX(), ScaleY());
		return new Rect(rect.x + (rect.width - _width * scale) * 0.5f, rect.y + (rect.height - _height * scale) * 0.5f, _width * scale, _height * scale);
	}

	/// <summary>
	/// On the 854x480 page, whether or not the wide GUI is on.
	/// </summary>
	public static Rect GuiRectWide(float _x, float _y, float _width, float _height)
	{
		float scale_x = GetScreenWidth() / 854.0f;
		return new Rect(_x * scale_x, _y * ScaleY() + s_gui_offset_y, _width * scale_x, _height * ScaleY());
	}

	/// <summary>
	/// On the whole screen, without the offsets.
	/// </summary>
	public static Rect GuiRectFullY(float _x, float _y, float _width, float _height)
	{
		return new Rect(_x * ScaleX(), _y * ScaleY(), _width * ScaleX(), _height * ScaleY());
	}

	public static Rect GuiRectFull()
	{
		return new Rect(0, 0, GetScreenWidth(), GetScreenHeight());
	}

	/// <summary>
	/// The page's y of a screen y in points, the inverse of GuiRect.
	/// </summary>
	public static float GetGuiInvYPos(float _screen_y)
	{
		return (_screen_y - s_gui_offset_y) / ScaleY() - s_ads_offset_y;
	}
}
