// Stand-in for the game engine's GameObject: a named, tagged holder of components in the running scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal Scene scene;
		internal bool isPrefab;
		private bool active = true;
		private Transform ownTransform;

		/// <summary>
		/// Any string is taken as a tag, and searching for a tag nobody uses gives an empty result;
		/// Unity throws for a tag that is not defined in its tag list, both when setting it and
		/// when searching for it.
		/// </summary>
		public string tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = AddComponent<Transform>();
			scene = Scene.current;
			scene.objects.Add(this);
		}

		public Transform transform
		{
			get { return ownTransform; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Live
		{
			get { return !isPrefab && scene == Scene.current && activeInHierarchy; }
		}

		public void SetActive(bool value)
		{
			active = value;
			if (value && Live)
				scene.AwakeTree(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Animation animation { get { return GetComponent<Animation>(); } }

		public Collider collider { get { return GetComponent<Collider>(); } }

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (scene != null && Live && !scene.loading)
				scene.Awake(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component component in components)
				if (type.IsInstanceOfType(component) && !component.destroyed)
					return component;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component component in components)
				if (component.GetType().Name == type && !component.destroyed)
					return component;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponentInChildren(Type type)
		{
			Component[] found = GetComponentsInChildren(type);
			return found.Length > 0 ? found[0] : null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			if (!activeInHierarchy)
				return found.ToArray();
			foreach (Component component in components)
				if (type.IsInstanceOfType(component) && !component.destroyed)
					found.Add(component);
			foreach (Transform child in ownTransform.children)
				found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}

		public static GameObject Find(string name)
		{
			// Only the whole name is compared, so a name with slashes must match exactly; Unity
			// reads slashes in the name as a path down the hierarchy.
			foreach (GameObject gameObject in Scene.current.LiveObjects())
				if (gameObject.name == name)
					return gameObject;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject gameObject in Scene.current.LiveObjects())
				if (gameObject.tag == tag)
					found.Add(gameObject);
			return found.ToArray();
		}

		internal void MarkPrefab()
		{
			isPrefab = true;
			scene.objects.Remove(this);
			foreach (Transform child in ownTransform.children)
				child.gameObject.MarkPrefab();
		}

		internal override void DestroyNow()
		{
			base.DestroyNow();
			foreach (Component component in components)
				component.DestroyNow();
			foreach (Transform child in ownTransform.children.ToArray())
				child.gameObject.DestroyNow();
			scene.objects.Remove(this);
			if (ownTransform.parent != null)
				ownTransform.parent.children.Remove(ownTransform);
		}

		// Copies this object, its children and its components' fields into the running scene, with
		// references inside the copied tree pointed at the copies.
		internal GameObject CloneTree(Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneInto(map, null);
			copy.name = name + "(Clone)";
			// The copy is always made active; Unity's Instantiate keeps the source's active state,
			// so an inactive prefab gives an inactive clone.
			copy.active = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object clone in map.Values)
				if (clone is Component component && !(component is Transform))
					RemapFields(component, map);
			Scene.current.AwakeTree(copy);
			return copy;
		}

		private GameObject CloneInto(Dictionary<Object, Object> map, Transform parent)
		{
			GameObject copy = (GameObject)CloneMembers();
			map[this] = copy;
			copy.isPrefab = false;
			copy.scene = Scene.current;
			copy.scene.objects.Add(copy);
			copy.components = new List<Component>();
			foreach (Component component in components)
			{
				if (component.destroyed)
					continue;
				Component clone = component.CloneComponent(copy);
				copy.components.Add(clone);
				map[component] = clone;
			}
			copy.ownTransform = (Transform)map[ownTransform];
			copy.ownTransform.children.Clear();
			copy.ownTransform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(copy.ownTransform);
			foreach (Transform child in ownTransform.children)
				child.gameObject.CloneInto(map, copy.ownTransform);
			return copy;
		}

		private static void RemapFields(Component component, Dictionary<Object, Object> map)
		{
			for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (field.GetValue(component) is Object value && map.TryGetValue(value, out Object clone))
						field.SetValue(component, clone);
		}
	}
}
