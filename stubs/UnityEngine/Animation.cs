// Stand-in for Unity's engine (UnityEngine.dll): meshes, skinning data, curves and legacy animation,
// as far as the game's scripts call them. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public Vector3[] normals = new Vector3[0];
		public BoneWeight[] boneWeights = new BoneWeight[0];
		public Matrix4x4[] bindposes = new Matrix4x4[0];

		/// <summary>Each vertex gets the normalised sum of the normals of the triangles it is in.</summary>
		public void RecalculateNormals()
		{
			System.Numerics.Vector3[] sum = new System.Numerics.Vector3[vertices.Length];
			for (int ix = 0; ix + 2 < triangles.Length; ix += 3)
			{
				System.Numerics.Vector3 a = vertices[triangles[ix]].Numeric, b = vertices[triangles[ix + 1]].Numeric, c = vertices[triangles[ix + 2]].Numeric;
				System.Numerics.Vector3 normal = System.Numerics.Vector3.Cross(b - a, c - a);
				for (int corner = 0; corner < 3; ++corner) sum[triangles[ix + corner]] += normal;
			}
			normals = sum.Select(n => n == System.Numerics.Vector3.Zero ? Vector3.zero : ToVector(System.Numerics.Vector3.Normalize(n))).ToArray();
		}

		static Vector3 ToVector(System.Numerics.Vector3 _v) => new Vector3(_v.X, _v.Y, _v.Z);
	}

	public struct BoneWeight
	{
		public int boneIndex0;
		public float weight0;
	}

	public class Shader : Object
	{
		/// <summary>There is no shader library here: any name gives a shader of that name.</summary>
		public static Shader Find(string _name) => new Shader { name = _name };
	}

	public class Material : Object
	{
		public Shader shader;

		public Material(Shader _shader)
		{
			shader = _shader;
		}
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material;
		public Transform[] bones = new Transform[0];
		public Mesh sharedMesh;
	}

	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;

		public Keyframe(float _time, float _value) : this(_time, _value, 0, 0)
		{
		}

		public Keyframe(float _time, float _value, float _in_tangent, float _out_tangent)
		{
			time = _time;
			value = _value;
			inTangent = _in_tangent;
			outTangent = _out_tangent;
		}
	}

	public class AnimationCurve
	{
		public Keyframe[] keys = new Keyframe[0];

		public static AnimationCurve Linear(float _time_start, float _value_start, float _time_end, float _value_end)
		{
			float slope = (_value_end - _value_start) / (_time_end - _time_start);
			return new AnimationCurve { keys = new[] { new Keyframe(_time_start, _value_start, 0, slope), new Keyframe(_time_end, _value_end, slope, 0) } };
		}

		/// <summary>Hermite between the keys around the time; the end values hold outside them.</summary>
		public float Evaluate(float _time)
		{
			if (keys.Length == 0) return 0;
			if (_time <= keys[0].time) return keys[0].value;
			if (_time >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
			int ix = Array.FindLastIndex(keys, k => k.time <= _time);
			Keyframe k0 = keys[ix], k1 = keys[ix + 1];
			float span = k1.time - k0.time, s = (_time - k0.time) / span, s2 = s * s, s3 = s2 * s;
			return (2 * s3 - 3 * s2 + 1) * k0.value + (s3 - 2 * s2 + s) * k0.outTangent * span
				+ (-2 * s3 + 3 * s2) * k1.value + (s3 - s2) * k1.inTangent * span;
		}
	}

	public class AnimationClip : Object
	{
		internal readonly List<(string path, string property, AnimationCurve curve)> m_curves = new List<(string, string, AnimationCurve)>();

		public float length => m_curves.Count == 0 ? 0 : m_curves.Max(c => c.curve.keys.Length == 0 ? 0 : c.curve.keys[c.curve.keys.Length - 1].time);

		public void SetCurve(string _path, Type _type, string _property, AnimationCurve _curve) => m_curves.Add((_path, _property, _curve));
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();
		AnimationClip m_playing;
		float m_time;

		public bool isPlaying => m_playing != null;

		public void AddClip(AnimationClip _clip, string _name) => m_clips[_name] = _clip;

		public bool Play(string _name)
		{
			if (!m_clips.TryGetValue(_name, out m_playing)) return false;
			m_time = 0;
			return true;
		}

		/// <summary>
		/// Called by the player loop each frame: the playing clip advances by the frame's time and each
		/// curve sets the local position axis of the child its path names. A clip plays once.
		/// </summary>
		internal void Sample()
		{
			if (m_playing == null) return;
			m_time = Math.Min(m_time + Time.deltaTime, m_playing.length);
			foreach ((string path, string property, AnimationCurve curve) in m_playing.m_curves)
			{
				Transform target = path.Split('/').Aggregate(transform, (t, name) => t?.FindChild(name));
				if (target == null) continue;
				Vector3 position = target.localPosition;
				float value = curve.Evaluate(m_time);
				if (property == "m_LocalPosition.x") position.x = value;
				else if (property == "m_LocalPosition.y") position.y = value;
				else if (property == "m_LocalPosition.z") position.z = value;
				target.localPosition = position;
			}
			if (m_time >= m_playing.length) m_playing = null;
		}
	}
}
