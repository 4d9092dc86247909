// Small helpers the scene builders share: plain objects placed in the scene, with colliders and art
// from Resources as blank placeholders.
using UnityEngine;

public static class Build
{
	public static GameObject Object(string name, Vector3 position, Transform parent = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = position;
		if (parent != null)
			gameObject.transform.parent = parent;
		return gameObject;
	}

	public static GameObject Box(string name, Vector3 position, Vector3 size, string tag = "Untagged")
	{
		GameObject gameObject = Solid(name, position, tag);
		gameObject.AddComponent<BoxCollider>().size = size;
		return gameObject;
	}

	public static GameObject Ball(string name, Vector3 position, float radius, string tag = "Untagged")
	{
		GameObject gameObject = Solid(name, position, tag);
		gameObject.AddComponent<SphereCollider>().radius = radius;
		return gameObject;
	}

	// A drawn, tagged object; the caller gives it its collider.
	private static GameObject Solid(string name, Vector3 position, string tag)
	{
		GameObject gameObject = Object(name, position);
		gameObject.tag = tag;
		gameObject.AddComponent<Renderer>();
		return gameObject;
	}

	public static Rigidbody Body(GameObject gameObject, float mass, bool kinematic, bool gravity = true)
	{
		Rigidbody body = gameObject.AddComponent<Rigidbody>();
		body.mass = mass;
		body.isKinematic = kinematic;
		body.useGravity = gravity;
		return body;
	}

	public static Texture2D Art(string path)
	{
		return (Texture2D)Resources.Load(path);
	}

	// A prefab kept out of the scene: an explosion that only marks where something blew up.
	public static GameObject Explosion()
	{
		return Host.Prefab(new GameObject("Explosion"));
	}

	public static GameObject Ground()
	{
		return Box("Terrain", new Vector3(0, -1, 0), new Vector3(4000, 2, 4000), "Terrain");
	}
}
