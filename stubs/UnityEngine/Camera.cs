// Stand-in for the game engine's Camera: a perspective view with a 60 degree vertical field that maps points to screen pixels.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		// Pixels from the bottom left, and the depth in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float scale = Screen.height * 0.5f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3(Screen.width * 0.5f + local.x / local.z * scale, Screen.height * 0.5f + local.y / local.z * scale, local.z);
		}
	}
}
