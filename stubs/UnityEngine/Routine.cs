// Part of the engine stand-in: a running coroutine and the scaled time it waits for.
using System.Collections;

namespace UnityEngine
{
	internal class Routine
	{
		public MonoBehaviour script;
		public IEnumerator body;
		public float resume;
	}
}
