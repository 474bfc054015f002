// Stand-in for Unity's engine (UnityEngine.dll): the maths types the game calls, on System.Numerics.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float _x, float _y)
		{
			x = _x;
			y = _y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public override string ToString() => "(" + Mathf.Format(x) + ", " + Mathf.Format(y) + ")";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);

		public override string ToString() => "(" + Mathf.Format(x) + ", " + Mathf.Format(y) + ", " + Mathf.Format(z) + ")";

		internal System.Numerics.Vector3 Numeric => new System.Numerics.Vector3(x, y, z);
	}

	public struct Quaternion
	{
		internal System.Numerics.Quaternion m_value;

		public static Quaternion identity => new Quaternion { m_value = System.Numerics.Quaternion.Identity };
	}

	/// <summary>Unity's convention: a * b applies b first.</summary>
	public struct Matrix4x4
	{
		System.Numerics.Matrix4x4 m_value;

		public static Matrix4x4 identity => new Matrix4x4 { m_value = System.Numerics.Matrix4x4.Identity };

		public Matrix4x4 inverse
		{
			get
			{
				System.Numerics.Matrix4x4.Invert(m_value, out System.Numerics.Matrix4x4 result);
				return new Matrix4x4 { m_value = result };
			}
		}

		public static Matrix4x4 TRS(Vector3 _position, Quaternion _rotation) => new Matrix4x4
		{
			m_value = System.Numerics.Matrix4x4.CreateFromQuaternion(_rotation.m_value) * System.Numerics.Matrix4x4.CreateTranslation(_position.Numeric)
		};

		public static Matrix4x4 operator *(Matrix4x4 _a, Matrix4x4 _b) => new Matrix4x4 { m_value = _b.m_value * _a.m_value };

		public Vector3 MultiplyPoint(Vector3 _point)
		{
			// No division by w is done here, unlike Unity's MultiplyPoint, which divides by w.
			System.Numerics.Vector3 v = System.Numerics.Vector3.Transform(_point.Numeric, m_value);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float _x, float _y, float _width, float _height)
		{
			x = _x;
			y = _y;
			width = _width;
			height = _height;
		}

		public float xMax => x + width;
		public float yMax => y + height;

		public bool Contains(Vector2 _point) => _point.x >= x && _point.x < xMax && _point.y >= y && _point.y < yMax;

		public override string ToString() => Mathf.Format(x) + ", " + Mathf.Format(y) + ", " + Mathf.Format(width) + ", " + Mathf.Format(height);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float _r, float _g, float _b, float _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}

		public static Color white => new Color(1, 1, 1, 1);

		public static Color operator *(Color _color, float _value) => new Color(_color.r * _value, _color.g * _value, _color.b * _value, _color.a * _value);
	}

	public static class Mathf
	{
		public static float Min(float _a, float _b) => Math.Min(_a, _b);
		public static float Abs(float _value) => Math.Abs(_value);
		public static float Round(float _value) => (float)Math.Round(_value, MidpointRounding.ToEven);
		public static float Clamp(float _value, float _min, float _max) => _value < _min ? _min : _value > _max ? _max : _value;
		public static int Clamp(int _value, int _min, int _max) => _value < _min ? _min : _value > _max ? _max : _value;
		public static float Clamp01(float _value) => Clamp(_value, 0, 1);
		public static float Lerp(float _a, float _b, float _t) => _a + (_b - _a) * Clamp01(_t);

		public static float SmoothStep(float _from, float _to, float _t)
		{
			_t = Clamp01(_t);
			_t = -2 * _t * _t * _t + 3 * _t * _t;
			return _to * _t + _from * (1 - _t);
		}

		public static float PingPong(float _t, float _length)
		{
			float t = _t - (float)Math.Floor(_t / (_length * 2)) * _length * 2;
			return _length - Math.Abs(t - _length);
		}

		internal static string Format(float _value) => (Math.Round(_value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
	}
}
