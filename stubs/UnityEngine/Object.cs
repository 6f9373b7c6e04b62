// Stand-in for Unity's UnityEngine.Object (no Unity runs here): the base of every engine object.
// A destroyed object compares equal to null, as in Unity.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static GameObject Instantiate(GameObject original)
		{
			return original.Clone();
		}

		public static void Destroy(Object obj)
		{
			// Components are ignored here; Unity destroys them too.
			if (obj is GameObject gameObject && !gameObject.destroyed)
			{
				Engine.Destroy(gameObject);
			}
		}

		public static void DestroyImmediate(Object obj)
		{
			Destroy(obj);
		}

		/// <summary>
		/// Does nothing here; Unity keeps the object through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject gameObject in Engine.objects)
			{
				T found = gameObject.activeInHierarchy ? gameObject.GetComponent<T>() : null;
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
	}
}
