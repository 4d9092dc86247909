// Stand-in for the game engine's RigidbodyConstraints: the position axes a Rigidbody may not move along.
using System;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezePosition = 14,
	}
}
