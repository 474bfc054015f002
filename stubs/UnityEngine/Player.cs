// Stand-in for Unity's player loop, the host side that the example and the tests drive: levels,
// frames of 1/60 s game time, input, coroutines, animation sampling and the OnGUI passes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		public const float FRAME_TIME = 1 / 60f;

		/// <summary>What the game prints, level loads, opened addresses and the quit.</summary>
		public static Action<string> log = Console.WriteLine;
		/// <summary>Scene builders by level index; a level without one loads empty.</summary>
		public static Action[] levels = new Action[1];
		public static bool quit;
		/// <summary>The controls drawn by the last Repaint pass.</summary>
		public static List<Drawn> screen = new List<Drawn>();

		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<Routine> s_routines = new List<Routine>();
		internal static List<Drawn> s_drawn = new List<Drawn>();
		internal static int s_level_to_load = -1;
		static Event s_event;
		static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> objects => s_objects;

		/// <summary>Starts the player: the clock from 0, then level 0.</summary>
		public static void Boot()
		{
			quit = false;
			Time.s_time = Time.s_real = 0;
			LoadLevel(0);
		}

		/// <summary>Destroys the scene's objects and builds the level at once.</summary>
		public static void LoadLevel(int _ix)
		{
			foreach (GameObject go in s_objects)
			{
				go.m_destroyed = true;
				foreach (Component component in go.m_components) component.m_destroyed = true;
			}
			s_objects.Clear();
			s_routines.Clear();
			Time.s_level_load_time = Time.s_time;
			log("level " + _ix + " loaded");
			if (_ix < levels.Length && levels[_ix] != null) levels[_ix]();
		}

		public static void Frame()
		{
			if (quit) return;
			Time.Advance();
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.m_started))
			{
				behaviour.m_started = true;
				Invoke(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Behaviours()) Invoke(behaviour, "Update");
			foreach (Routine routine in s_routines.ToArray()) if (s_routines.Contains(routine)) routine.Resume();
			foreach (GameObject go in s_objects.ToArray()) if (go.activeInHierarchy) (go.GetComponent(typeof(Animation)) as Animation)?.Sample();

			List<MonoBehaviour> gui = Behaviours().Where(b => Method(b.GetType(), "OnGUI") != null).ToList();
			foreach (Event e in new[] { new Event(EventType.Layout), s_event, new Event(EventType.Repaint) })
			{
				if (e == null) continue;
				if (e.type == EventType.Repaint) s_drawn = new List<Drawn>();
				foreach (MonoBehaviour behaviour in gui)
				{
					if (!behaviour.gameObject.activeInHierarchy) continue;
					Event.current = e;
					GUI.Reset();
					Invoke(behaviour, "OnGUI");
				}
			}
			screen = s_drawn;
			s_event = null;
			Input.EndFrame();

			if (s_level_to_load >= 0)
			{
				int ix = s_level_to_load;
				s_level_to_load = -1;
				LoadLevel(ix);
			}
		}

		public static void Run(float _seconds)
		{
			for (int frame = (int)Math.Round(_seconds / FRAME_TIME); frame > 0 && !quit; --frame) Frame();
		}

		// Input for the next frame: one event a frame, positions in screen points from the top left.
		public static void MouseDown(float _x, float _y) => Mouse(_x, _y, true);
		public static void MouseUp(float _x, float _y) => Mouse(_x, _y, false);

		public static void KeyDown(KeyCode _key)
		{
			Input.s_held.Add(_key);
			Input.s_down.Add(_key);
			s_event = new Event(EventType.KeyDown) { keyCode = _key };
		}

		public static void KeyUp(KeyCode _key)
		{
			Input.s_held.Remove(_key);
			Input.s_up.Add(_key);
			s_event = new Event(EventType.KeyUp) { keyCode = _key };
		}

		/// <summary>Turns the mouse wheel; positive is away from the user, as the axis reads it.</summary>
		public static void Scroll(float _delta)
		{
			Input.s_wheel = _delta;
			s_event = new Event(EventType.ScrollWheel) { delta = new Vector2(0, -_delta) };
		}

		/// <summary>Presses the mouse in one frame and releases it in the next.</summary>
		public static void Tap(float _x, float _y)
		{
			MouseDown(_x, _y);
			Frame();
			MouseUp(_x, _y);
			Frame();
		}

		/// <summary>Taps the last-drawn enabled control with this text; false when there is none.</summary>
		public static bool Click(string _text)
		{
			Drawn control = screen.LastOrDefault(d => d.text == _text && d.enabled);
			if (control == null) return false;
			Tap(control.rect.x + control.rect.width / 2, control.rect.y + control.rect.height / 2);
			return true;
		}

		public static void Press(KeyCode _key)
		{
			KeyDown(_key);
			Frame();
			KeyUp(_key);
			Frame();
		}

		static void Mouse(float _x, float _y, bool _down)
		{
			Input.s_mouse = new Vector2(_x, _y);
			Input.s_mouse_held = _down;
			if (_down) Input.s_mouse_down = true; else Input.s_mouse_up = true;
			s_event = new Event(_down ? EventType.MouseDown : EventType.MouseUp);
		}

		static List<MonoBehaviour> Behaviours() => s_objects.Where(o => o.activeInHierarchy)
			.SelectMany(o => o.m_components.OfType<MonoBehaviour>()).Where(b => b.m_awake).ToList();

		internal static void Awake(Component _component)
		{
			if (_component.m_awake) return;
			_component.m_awake = true;
			if (_component is MonoBehaviour) Invoke(_component, "Awake");
		}

		static MethodInfo Method(Type _type, string _name)
		{
			if (!s_methods.TryGetValue((_type, _name), out MethodInfo method))
			{
				for (Type type = _type; type != null && method == null; type = type.BaseType)
					method = type.GetMethod(_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				s_methods[(_type, _name)] = method;
			}
			return method;
		}

		/// <summary>Sends a message as Unity does: an exception is printed and the frame goes on.</summary>
		internal static object Invoke(Component _component, string _name)
		{
			try
			{
				return Method(_component.GetType(), _name)?.Invoke(_component, null);
			}
			catch (TargetInvocationException e)
			{
				log(e.InnerException.ToString());
				return null;
			}
		}

		internal static void StartRoutine(MonoBehaviour _owner, IEnumerator _routine, string _method)
		{
			Routine routine = new Routine { owner = _owner, method = _method, body = _routine };
			if (routine.Step()) s_routines.Add(routine);
		}

		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator body;
			object m_wait;

			/// <summary>Runs to the next yield; false when the routine has ended.</summary>
			public bool Step()
			{
				try
				{
					if (!body.MoveNext()) return false;
				}
				catch (Exception e)
				{
					log(e.ToString());
					return false;
				}
				m_wait = body.Current;
				return true;
			}

			public void Resume()
			{
				if (m_wait is WaitForSeconds wait && Time.time < wait.m_until) return;
				if (m_wait is WWW www) www.Wait();
				if (!Step()) s_routines.Remove(this);
			}
		}
	}
}
