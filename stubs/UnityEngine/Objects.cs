// Stand-in for Unity's engine (UnityEngine.dll): objects, components and behaviours, as far as the
// game's scripts call them. Unity itself cannot run here; see README.md.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool m_destroyed;

		// Unity's truth test: false for null and for an object its scene has destroyed.
		public static implicit operator bool(Object _object) => !ReferenceEquals(_object, null) && !_object.m_destroyed;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		bool m_active = true;

		public Transform transform { get; }

		/// <summary>Made in the running scene, active.</summary>
		public GameObject(string _name)
		{
			name = _name;
			transform = new Transform { gameObject = this };
			m_components.Add(transform);
			Player.s_objects.Add(this);
		}

		public bool activeInHierarchy => m_active && !m_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));

		/// <summary>Activating an object wakes the behaviours added while it was inactive.</summary>
		public void SetActive(bool _value)
		{
			m_active = _value;
			if (activeInHierarchy) foreach (Component component in m_components.ToArray()) Player.Awake(component);
		}

		public Component AddComponent(Type _type)
		{
			Component component = (Component)Activator.CreateInstance(_type);
			component.gameObject = this;
			m_components.Add(component);
			if (activeInHierarchy) Player.Awake(component);
			return component;
		}

		public Component GetComponent(Type _type) => m_components.Find(_type.IsInstanceOfType);

		public static GameObject Find(string _name) => Player.s_objects.Find(o => o.name == _name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		internal bool m_awake, m_started;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Animation animation => (Animation)GetComponent(typeof(Animation));

		public Component GetComponent(Type _type) => gameObject.GetComponent(_type);
	}

	public class MonoBehaviour : Component
	{
		public bool useGUILayout = true;

		public static void print(object _message) => Player.log(_message == null ? "Null" : _message.ToString());

		/// <summary>Runs the routine to its first yield at once; the player loop resumes it.</summary>
		public void StartCoroutine(IEnumerator _routine) => Player.StartRoutine(this, _routine, null);

		public void StartCoroutine(string _method) => Player.StartRoutine(this, (IEnumerator)Player.Invoke(this, _method), _method);

		public void StopCoroutine(string _method) => Player.s_routines.RemoveAll(r => r.owner == this && r.method == _method);
	}

	public class Transform : Component
	{
		Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => m_parent;
			set
			{
				// The local position is kept, so the world position can move, unlike Unity's
				// parent setter, which keeps the world position.
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
			}
		}

		public Matrix4x4 localToWorldMatrix
		{
			get
			{
				Matrix4x4 local = Matrix4x4.TRS(localPosition, localRotation);
				return m_parent == null ? local : m_parent.localToWorldMatrix * local;
			}
		}

		public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

		public Vector3 position
		{
			get => localToWorldMatrix.MultiplyPoint(Vector3.zero);
			set => localPosition = m_parent == null ? value : m_parent.worldToLocalMatrix.MultiplyPoint(value);
		}

		internal Transform FindChild(string _name) => m_children.Find(c => c.gameObject.name == _name);
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// No sound plays, and isPlaying stays true until Stop, unlike Unity, where it turns false
		/// when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class GUITexture : Component
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_until;

		public WaitForSeconds(float _seconds)
		{
			// The end time is fixed when this object is made, unlike Unity, which counts from when
			// it is yielded.
			m_until = Time.time + _seconds;
		}
	}
}
