// Stand-in for the Unity engine: the vector, rotation, matrix, rect and colour types, with only the
// members that src/ and the example call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// Angles in degrees. Turns about z, then about x, then about y, as Unity does.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Product(Product(About(0, 1, 0, y), About(1, 0, 0, x)), About(0, 0, 1, z));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + w t + u x t, where u is the vector part of q and t = 2 u x v.
			Vector3 t = Cross(q.x, q.y, q.z, v);
			t = new Vector3(2 * t.x, 2 * t.y, 2 * t.z);
			Vector3 ut = Cross(q.x, q.y, q.z, t);
			return new Vector3(v.x + q.w * t.x + ut.x, v.y + q.w * t.y + ut.y, v.z + q.w * t.z + ut.z);
		}

		internal Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		static Quaternion About(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		static Quaternion Product(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		static Vector3 Cross(float x, float y, float z, Vector3 v)
		{
			return new Vector3(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
		}
	}

	// Kept as its translation, rotation and scale: a point p maps to rotation * (scale p) + translation.
	public struct Matrix4x4
	{
		Vector3 translation;
		Quaternion rotation;
		Vector3 scale;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			Matrix4x4 matrix = new Matrix4x4();
			matrix.translation = pos;
			matrix.rotation = q;
			matrix.scale = s;
			return matrix;
		}

		internal Vector3 MultiplyPoint(Vector3 p)
		{
			return rotation * new Vector3(p.x * scale.x, p.y * scale.y, p.z * scale.z) + translation;
		}

		internal Vector3 InversePoint(Vector3 p)
		{
			Vector3 v = rotation.Inverse() * new Vector3(p.x - translation.x, p.y - translation.y, p.z - translation.z);
			return new Vector3(v.x / scale.x, v.y / scale.y, v.z / scale.z);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
	}
}
