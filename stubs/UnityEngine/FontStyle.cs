// Stand-in for the game engine's FontStyle.
namespace UnityEngine
{
	public enum FontStyle
	{
		Normal = 0,
		Bold = 1,
	}
}
