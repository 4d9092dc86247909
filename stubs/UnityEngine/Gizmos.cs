// Stand-in for the game engine's Gizmos: editor shapes, kept in the frame's GUI record instead of drawn.
namespace UnityEngine
{
	public static class Gizmos
	{
		public static Color color = Color.white;

		public static void DrawSphere(Vector3 center, float radius)
		{
			GUI.Record(new GuiCall { kind = "GizmoSphere", text = center + " r=" + radius, color = color });
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			GUI.Record(new GuiCall { kind = "GizmoLine", text = from + " -> " + to, color = color });
		}
	}
}
