using UnityEngine;

/// <summary>
/// Puts the font that fits the screen into a GUI skin: the small one below 600 pixels on the
/// shorter side.
/// </summary>
[System.Serializable]
public class FontSet : MonoBehaviour
{
	public Font font_small;
	public Font font_big;

	public virtual void SetGuiFonts(GUISkin _skin)
	{
		_skin.font = Mathf.Min(PlatformUtils.GetScreenWidth(), PlatformUtils.GetScreenHeight()) < 600 ? font_small : font_big;
	}
}
