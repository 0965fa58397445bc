// Stand-in for the Unity engine: the base of every engine object, with Unity's "destroyed equals null".
namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool isDestroyed { get { return destroyed; } }

		public static Object Instantiate(Object original)
		{
			return EngineHost.Instantiate((GameObject)original, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return EngineHost.Instantiate((GameObject)original, (position, rotation));
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0);
		}

		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null)
			{
				EngineHost.destroys.Add((obj, Time.time + t));
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			// Marks the root of any object as kept. Unity honours DontDestroyOnLoad only for root
			// objects and warns otherwise.
			go.transform.root.gameObject.kept = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.isDestroyed;
			bool bNull = (object)b == null || b.isDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return id; }

		public override string ToString() { return name; }
	}

	public class HideInInspector : System.Attribute
	{
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}
}
