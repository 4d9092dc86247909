// Part of the engine stand-in: a method that MonoBehaviour.Invoke asked to be called later.
namespace UnityEngine
{
	internal class Invocation
	{
		public MonoBehaviour script;
		public string method;
		public float due;
	}
}
