// Stand-in for Unity's immediate-mode GUI (UnityEngine.dll), drawn as text: each control of the
// Repaint pass is recorded for the host, and the controls answer the frame's mouse and key event.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A control drawn in the last Repaint pass, in screen points.</summary>
	public sealed class Drawn
	{
		public string kind, text, style;
		public Rect rect;
		public bool enabled, on;

		public override string ToString() => kind + " \"" + text + "\" [" + style + "] (" + rect + ")" + (on ? " on" : "") + (enabled ? "" : " disabled");
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int _width, int _height)
		{
			width = _width;
			height = _height;
		}

		public static Texture2D whiteTexture { get; } = new Texture2D(4, 4) { name = "white" };
	}

	public class Font : Object
	{
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIContent
	{
		public string text;
		public Texture image;

		public GUIContent(string _text, Texture _image = null)
		{
			text = _text;
			image = _image;
		}

		internal string Label => string.IsNullOrEmpty(text) && image ? image.name : text;
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public Vector2 contentOffset;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle _other)
		{
			name = _other.name;
			contentOffset = _other.contentOffset;
		}

		public static implicit operator GUIStyle(string _name) => GUI.skin.GetStyle(_name);
	}

	public class GUISkin : Object
	{
		public Font font;
		readonly Dictionary<string, GUIStyle> m_styles = new Dictionary<string, GUIStyle>();

		/// <summary>A style the skin lacks is made blank on first use.</summary>
		public GUIStyle GetStyle(string _name)
		{
			if (!m_styles.TryGetValue(_name, out GUIStyle style)) m_styles[_name] = style = new GUIStyle { name = _name };
			return style;
		}
	}

	public static class GUI
	{
		static readonly GUISkin s_default_skin = new GUISkin { name = "default" };
		static GUISkin s_skin = s_default_skin;
		static readonly Stack<(Rect clip, Vector2 offset)> s_views = new Stack<(Rect, Vector2)>();
		static Rect? s_text_focus;

		public static Color color = Color.white, contentColor = Color.white;
		public static bool enabled = true;

		public static GUISkin skin
		{
			get => s_skin;
			set => s_skin = value ? value : s_default_skin;
		}

		/// <summary>The state each OnGUI call starts with.</summary>
		internal static void Reset()
		{
			color = contentColor = Color.white;
			enabled = true;
			s_skin = s_default_skin;
			s_views.Clear();
		}

		public static void Label(Rect _rect, string _text) => Label(_rect, _text, "label");
		public static void Label(Rect _rect, string _text, GUIStyle _style) => Record("Label", _text, _style, Place(_rect));
		public static void Box(Rect _rect, string _text) => Box(_rect, _text, "box");
		public static void Box(Rect _rect, string _text, GUIStyle _style) => Record("Box", _text, _style, Place(_rect));

		public static void DrawTexture(Rect _rect, Texture _image, ScaleMode _mode = ScaleMode.StretchToFill, bool _alpha_blend = true)
		{
			// The whole rect is recorded whatever the scale mode and blend flag, which Unity would
			// use to fit and blend the image.
			if (_image) Record("Texture", _image.name, null, Place(_rect));
		}

		public static bool Button(Rect _rect, string _text) => Button(_rect, new GUIContent(_text), "button");
		public static bool Button(Rect _rect, string _text, GUIStyle _style) => Button(_rect, new GUIContent(_text), _style);
		public static bool Button(Rect _rect, Texture _image, GUIStyle _style) => Button(_rect, new GUIContent(null, _image), _style);

		/// <summary>Fires on the mouse-up inside it while enabled.</summary>
		public static bool Button(Rect _rect, GUIContent _content, GUIStyle _style)
		{
			_rect = Place(_rect);
			Record("Button", _content.Label, _style, _rect);
			// Any mouse-up inside the rect fires here, unlike Unity, where the press must also
			// have begun on the same button.
			return Hit(_rect, EventType.MouseUp);
		}

		public static int SelectionGrid(Rect _rect, int _selected, string[] _texts, int _x_count, GUIStyle _style)
		{
			_rect = Place(_rect);
			int rows = (_texts.Length + _x_count - 1) / _x_count;
			float width = _rect.width / _x_count, height = _rect.height / rows;
			for (int ix = 0; ix < _texts.Length; ++ix)
			{
				Rect cell = new Rect(_rect.x + ix % _x_count * width, _rect.y + ix / _x_count * height, width, height);
				Record("Grid", _texts[ix], _style, cell, ix == _selected);
				if (Hit(cell, EventType.MouseUp)) _selected = ix;
			}
			return _selected;
		}

		/// <summary>A press on the bar moves the thumb under the pointer.</summary>
		public static float HorizontalSlider(Rect _rect, float _value, float _left, float _right)
		{
			_rect = Place(_rect);
			Record("Slider", Mathf.Format(_value), "horizontalslider", _rect);
			// Only a press moves the thumb here, and a drag does nothing, unlike Unity, where
			// dragging keeps moving it.
			if (Hit(_rect, EventType.MouseDown)) _value = _left + Mathf.Clamp01((Event.current.mousePosition.x - _rect.x) / _rect.width) * (_right - _left);
			return _value;
		}

		/// <summary>A press gives it the keyboard; typed letters, digits and spaces are added up to the limit.</summary>
		public static string TextField(Rect _rect, string _text, int _max_length)
		{
			_rect = Place(_rect);
			Record("TextField", _text, "textfield", _rect);
			Event e = Event.current;
			if (Hit(_rect, EventType.MouseDown)) s_text_focus = _rect;
			else if (enabled && e.type == EventType.KeyDown && s_text_focus.Equals(_rect))
			{
				if (e.keyCode == KeyCode.Backspace && _text.Length > 0) _text = _text.Substring(0, _text.Length - 1);
				else if (e.character != '\0' && _text.Length < _max_length) _text += e.character;
				e.Use();
			}
			return _text;
		}

		public static Vector2 BeginScrollView(Rect _position, Vector2 _scroll, Rect _view) => BeginScrollView(_position, _scroll, _view, null, null);

		/// <summary>What is drawn inside is shifted by the scroll position and clipped to the view.</summary>
		public static Vector2 BeginScrollView(Rect _position, Vector2 _scroll, Rect _view, GUIStyle _horizontal, GUIStyle _vertical)
		{
			Rect clip = Place(_position);
			s_views.Push((clip, new Vector2(clip.x - _scroll.x - _view.x, clip.y - _scroll.y - _view.y)));
			// The scroll position comes back unchanged, with no bars or wheel scrolling, unlike
			// Unity, which returns the position after the user scrolls.
			return _scroll;
		}

		public static void EndScrollView() => s_views.Pop();

		static Rect Place(Rect _rect)
		{
			if (s_views.Count == 0) return _rect;
			Vector2 offset = s_views.Peek().offset;
			return new Rect(_rect.x + offset.x, _rect.y + offset.y, _rect.width, _rect.height);
		}

		static bool InView(Vector2 _point) => s_views.Count == 0 || s_views.Peek().clip.Contains(_point);

		static void Record(string _kind, string _text, GUIStyle _style, Rect _rect, bool _on = false)
		{
			if (Event.current.type != EventType.Repaint) return;
			if (s_views.Count > 0)
			{
				Rect clip = s_views.Peek().clip;
				if (_rect.xMax <= clip.x || _rect.x >= clip.xMax || _rect.yMax <= clip.y || _rect.y >= clip.yMax) return;
			}
			Player.s_drawn.Add(new Drawn { kind = _kind, text = _text, style = _style?.name, rect = _rect, enabled = enabled, on = _on });
		}

		static bool Hit(Rect _rect, EventType _type)
		{
			Event e = Event.current;
			if (!enabled || e.type != _type || !_rect.Contains(e.mousePosition) || !InView(e.mousePosition)) return false;
			e.Use();
			return true;
		}
	}
}
