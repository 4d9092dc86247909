// Stand-in for the game engine's Vector3: a 3D float vector with common vector math.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Vector3, this stub has no indexer and no Normalize, Project, Scale,
	/// ClampMagnitude, Min or Max. Its GetHashCode uses HashCode.Combine, which is seeded per
	/// process, so hash values differ from Unity's and from one run to the next.
	/// </summary>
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

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 down => new Vector3(0f, -1f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);
		public static Vector3 back => new Vector3(0f, 0f, -1f);
		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 left => new Vector3(-1f, 0f, 0f);

		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero;
			}
		}

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			float la = a.magnitude, lb = b.magnitude;
			if (la < 1e-5f || lb < 1e-5f)
				return Lerp(a, b, t);
			Vector3 da = a / la, db = b / lb;
			float dot = Mathf.Clamp(Dot(da, db), -1f, 1f);
			if (dot > 0.9999f)
				return Lerp(a, b, t);
			Vector3 w;
			if (dot < -0.9999f)
			{
				// Opposite directions: turn through any perpendicular.
				w = Cross(da, Math.Abs(da.x) < 0.9f ? right : up).normalized;
			}
			else
			{
				w = (db - da * dot).normalized;
			}
			double theta = Math.Acos(dot) * t;
			Vector3 dir = da * (float)Math.Cos(theta) + w * (float)Math.Sin(theta);
			return dir * (la + (lb - la) * t);
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 diff = target - current;
			float d = diff.magnitude;
			if (d <= maxDistanceDelta || d == 0f)
				return target;
			return current + diff / d * maxDistanceDelta;
		}

		public static float Angle(Vector3 from, Vector3 to)
		{
			double denom = Math.Sqrt((double)from.sqrMagnitude * to.sqrMagnitude);
			if (denom < 1e-15)
				return 0f;
			double c = Dot(from, to) / denom;
			if (c > 1.0) c = 1.0;
			if (c < -1.0) c = -1.0;
			return (float)(Math.Acos(c) * (180.0 / Math.PI));
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object obj) =>
			obj is Vector3 v && x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);

		public override int GetHashCode() => HashCode.Combine(x, y, z);

		public override string ToString() => "(" + F(x, "F1") + ", " + F(y, "F1") + ", " + F(z, "F1") + ")";

		// Old-runtime style: values that round to zero print without a minus sign.
		private static string F(float v, string fmt)
		{
			string s = v.ToString(fmt, CultureInfo.InvariantCulture);
			return s.StartsWith("-") && s.Trim('-', '0', '.') == "" ? s.Substring(1) : s;
		}
	}
}
