// Stand-in for the Unity engine: its static services (scenes, saved values, assets, log, time, input, physics).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get { return EngineHost.loadedLevel; } }

		public static void LoadLevel(string name)
		{
			// An unknown name becomes index -1 here, whereas Unity reports that the level can't be
			// loaded.
			LoadLevel(EngineHost.scenes.IndexOf(name));
		}

		public static void LoadLevel(int index)
		{
			EngineHost.pendingLevel = index;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			EngineHost.QuitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost on exit, whereas Unity writes PlayerPrefs to
		/// disk.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return EngineHost.Asset(path);
		}

		/// <summary>
		/// This does nothing here; Unity frees unreferenced assets.
		/// </summary>
		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// max is excluded here, whereas Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static float GetAxis(string axisName)
		{
			float value;
			return EngineHost.axes.TryGetValue(axisName, out value) ? value : 0;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity)
		{
			Vector3 d = direction.normalized;
			hitInfo = new RaycastHit { distance = maxDistance };
			// Only BoxColliders are tested, as axis-aligned boxes with rotation and scale ignored,
			// whereas Unity tests every collider shape as oriented.
			foreach (BoxCollider box in EngineHost.Colliders())
			{
				float enter;
				if (Entry(box, origin, d, out enter) && enter >= 0 && ((object)hitInfo.collider == null ? enter <= maxDistance : enter < hitInfo.distance))
				{
					hitInfo = new RaycastHit { collider = box, point = origin + d * enter, distance = enter };
				}
			}
			return (object)hitInfo.collider != null;
		}

		/// Where the ray enters and leaves the box, an axis-aligned box of size around its object's world position plus center.
		static bool Entry(BoxCollider box, Vector3 origin, Vector3 d, out float enter)
		{
			Vector3 min = box.transform.position + box.center - box.size * 0.5f;
			Vector3 max = min + box.size;
			float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			enter = float.NegativeInfinity;
			float exit = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dir[i]) < 1e-9)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			return enter <= exit;
		}

		internal static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position + a.center - b.transform.position - b.center;
			Vector3 s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}
}
