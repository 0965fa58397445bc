// Stand-in for the Unity engine: the built-in components and assets; they record what would play and draw none of it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public float speed = 1;

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public string playing;

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			// This stays true until Stop is called, whereas in Unity isPlaying turns false once
			// the clip ends.
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			oneShots.Add(clip);
		}
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collision
	{
	}
}
