// Part of the engine stand-in: one IMGUI call of a frame, as the host reads it back.
namespace UnityEngine
{
	public class GuiCall
	{
		public string kind;
		public Rect rect;
		public string text;
		public string texture;
		public int fontSize;
		public Color color;

		public override string ToString()
		{
			string line = kind + " " + rect;
			if (!string.IsNullOrEmpty(text))
				line += " \"" + text.Replace("\n", "\\n") + "\"";
			if (texture != null)
				line += " texture=" + texture;
			if (fontSize != 0)
				line += " size=" + fontSize;
			return line + " color=" + color;
		}
	}
}
