using UnityEngine;

/// <summary>
/// Keyboard and joystick use of the menu buttons, and GUI helpers. The buttons drawn between
/// BeginKeys and EndKeys take part: the arrow keys move a focus over them and Return presses the
/// focused one. ButtonAccept also answers Return, and ButtonCancel Escape, the Android back key.
/// </summary>
public class GUIMy : MonoBehaviour
{
	static bool s_cursor_visible = false;
	static Texture s_cursor_texture;

	/// <summary>
	/// -1 while no button has the focus.
	/// </summary>
	int m_focus_ix = -1;
	int m_button_ix = 0;
	bool m_inside_keys = false;

	public void BeginKeys()
	{
		m_button_ix = 0;
		m_inside_keys = true;
	}

	public void EndKeys()
	{
		m_inside_keys = false;
		if (m_button_ix == 0) return;
		
		if (GetKeyDown(KeyCode.DownArrow)) m_focus_ix = (m_focus_ix + 1) % m_button_ix;
		else
		if (GetKeyDown(KeyCode.UpArrow)) m_focus_ix = (m_focus_ix <= 0 ? m_button_ix : m_focus_ix) - 1;
	}

	public bool Button(Rect _rect, string _text)
	{
		return Button(_rect, new GUIContent(_text));
	}

	public bool Button(Rect _rect, GUIContent _content)
	{
		return KeyButton(_rect, _content, "button", KeyCode.None);
	}

	public bool ButtonAccept(Rect _rect, string _text, string _style = "button")
	{
		return KeyButton(_rect, new GUIContent(_text), _style, KeyCode.Return);
	}

	public bool ButtonCancel(Rect _rect, string _text, string _style = "button")
	{
		return KeyButton(_rect, new GUIContent(_text), _style, KeyCode.Escape);
	}

	bool KeyButton(Rect _rect, GUIContent _content, string _style, KeyCode _key)
	{
		bool focused = m_inside_keys && m_button_ix++ == m_focus_ix;
		if (GUI.Button(_rect, _content, focused ? _style + "_focused" : _style)) return true;
		if (!GUI.enabled) return false;
		return (focused && GetKeyDown(KeyCode.Return)) || (_key != KeyCode.None && GetKeyDown(_key));
	}

	/// <summary>
	/// True in the GUI pass of the key's press, which it uses up.
	/// </summary>
	public bool GetKeyDown(KeyCode _key)
	{
		if (Event.current.type != EventType.KeyDown || Event.current.keyCode != _key) return false;
		Event.current.Use();
		return true;
	}

	public bool GetAcceptKeyDown()
	{
		return GetKeyDown(KeyCode.Return);
	}

	/// <summary>
	/// A button outside the keyboard focus.
	/// </summary>
	public static bool ButtonStatic(Rect _rect, string _text, string _style)
	{
		return GUI.Button(_rect, _text, _style);
	}

	public static bool Button(Rect _rect, string _text, string _style, bool _focused)
	{
		return GUI.Button(_rect, _text, _focused ? _style + "_focused" : _style);
	}

	public static void Box(Rect _rect, string _text, GUIStyle _style)
	{
		GUI.Box(_rect, _text, _style);
	}

	public static void BoxColored(Rect _rect, Color _color)
	{
		Color orig_color = GUI.color;
		GUI.color = _color;
		GUI.DrawTexture(_rect, Texture2D.whiteTexture);
		GUI.color = orig_color;
	}

	/// <summary>
	/// A frame around the rect.
	/// </summary>
	public static void Rectangle(Rect _rect)
	{
		GUI.Box(_rect, string.Empty, "box_2_empty");
	}

	public static void Label(Rect _rect, string _text)
	{
		GUI.Label(_rect, _text, "text_2");
	}

	public static void ShowCursor()
	{
		s_cursor_visible = true;
	}

	public static void HideSystemCursor()
	{
		Screen.showCursor = false;
	}

	/// <summary>
	/// The game's own cursor, on desktops only.
	/// </summary>
	public static void RenderCursor()
	{
		if (!s_cursor_visible || !PlatformUtils.IsStandalone()) return;
		if (!s_cursor_texture) s_cursor_texture = LoadGUITexture("cursor");
		Vector3 mouse_pos = Input.mousePosition;
		GUI.DrawTexture(new Rect(mouse_pos.x, PlatformUtils.GetScreenHeight() - mouse_pos.y, 32, 32), s_cursor_texture);
	}

	public static Texture LoadGUITexture(string _name)
	{
		return Resources.Load(_name) as Texture;
	}
}
