// Stand-in for the game engine's Renderer: whether an object is drawn, and its own materials.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		private Material[] ownMaterials;

		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}

		public Material[] materials
		{
			get
			{
				if (ownMaterials == null)
					ownMaterials = new Material[] { new Material() };
				return ownMaterials;
			}
			set { ownMaterials = value; }
		}

		internal override Component CloneComponent(GameObject owner)
		{
			Renderer clone = (Renderer)base.CloneComponent(owner);
			clone.ownMaterials = null;
			return clone;
		}
	}
}
