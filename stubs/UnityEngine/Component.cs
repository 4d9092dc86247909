// Stand-in for the game engine's Component: a part of a GameObject, with the engine's shortcuts to its siblings.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		/// <summary>
		/// Any string can be set, since it goes straight to GameObject.tag; Unity refuses a tag
		/// that is not defined in its tag list.
		/// </summary>
		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public Renderer renderer { get { return gameObject.renderer; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public Animation animation { get { return gameObject.animation; } }

		public Collider collider { get { return gameObject.collider; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponentInChildren(Type type)
		{
			return gameObject.GetComponentInChildren(type);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return gameObject.GetComponentsInChildren(type);
		}

		internal virtual Component CloneComponent(GameObject owner)
		{
			Component clone = (Component)CloneMembers();
			clone.gameObject = owner;
			clone.awoken = false;
			clone.started = false;
			return clone;
		}

		public override string ToString()
		{
			return (gameObject == null ? "" : name) + " (" + GetType().FullName + ")";
		}
	}
}
