// Stand-in for the game engine's Rect: an axis-aligned 2D rectangle given by position and size.
using System.Globalization;

namespace UnityEngine
{
	public struct Rect
	{
		private float m_x;
		private float m_y;
		private float m_width;
		private float m_height;

		public Rect(float x, float y, float width, float height)
		{
			m_x = x;
			m_y = y;
			m_width = width;
			m_height = height;
		}

		public float x { get => m_x; set => m_x = value; }
		public float y { get => m_y; set => m_y = value; }
		public float width { get => m_width; set => m_width = value; }
		public float height { get => m_height; set => m_height = value; }
		public float xMin => m_x;
		public float yMin => m_y;
		public float xMax => m_x + m_width;
		public float yMax => m_y + m_height;
		public Vector2 position => new Vector2(m_x, m_y);

		public bool Contains(Vector2 point) =>
			point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;

		public override string ToString() =>
			"(x:" + F(m_x, "F2") + ", y:" + F(m_y, "F2") + ", width:" + F(m_width, "F2") + ", height:" + F(m_height, "F2") + ")";

		// Old-runtime style: values that round to zero print without a minus sign.
		private static string F(float v, string fmt)
		{
			string s = v.ToString(fmt, CultureInfo.InvariantCulture);
			return s.StartsWith("-") && s.Trim('-', '0', '.') == "" ? s.Substring(1) : s;
		}
	}
}
