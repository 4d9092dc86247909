// Stand-in for the game engine's Material: a shader and the colours set on it; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Shader shader = new Shader { name = "Diffuse" };

		public void SetColor(string propertyName, Color color)
		{
			colors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			return colors.TryGetValue(propertyName, out Color color) ? color : Color.white;
		}
	}
}
