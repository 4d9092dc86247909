// Stand-in for the game engine's Object: names, copies and deferred destruction of scene things.
using System;

namespace UnityEngine
{
	public class Object
	{
		private static int lastId;
		private string objectName;
		internal bool destroyed;
		internal int id = ++lastId;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static Object Instantiate(Object original)
		{
			// Instantiating an Object that is neither a GameObject nor a Component fails here with
			// an invalid cast, whereas Unity can copy any Object, such as a texture.
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = source.CloneTree(position, rotation);
			if (original is Component)
				return copy.GetComponent(original.GetType());
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Scene.current.destroyQueue.Add(obj);
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a;
			bool bNull = !b;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		internal Object CloneMembers()
		{
			Object clone = (Object)MemberwiseClone();
			clone.id = ++lastId;
			return clone;
		}

	}
}
