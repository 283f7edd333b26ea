// Stand-in for the Unity engine's built-in components, which these machines lack. There is no physics,
// rendering, sound or animation here: each component keeps its state, for the scripts and the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;
	}

	public class PhysicMaterial : Object
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public PhysicMaterial material;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class CharacterController : Collider
	{
		public Vector3 velocity { get; private set; }

		public void Move(Vector3 motion)
		{
			if (!enabled) return;
			transform.position = transform.position + motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
		}
	}

	// a contact the host delivers with SendMessage("OnCollisionEnter", collision)
	public class Collision
	{
		public Collision(Transform transform) { this.transform = transform; }

		public Transform transform { get; private set; }
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material shared;

		public bool enabled = true;

		public Material material
		{
			get { return shared ?? (shared = new Material()); }
			set { shared = value; }
		}
	}

	public static class Resources
	{
		// missing art: a blank texture named after the path
		public static Object Load(string path) { return new Texture { name = path }; }
	}

	public class GUIElement : Behaviour
	{
		// the element's rectangle on the screen, in pixels
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// the clip playing, or the last one played
		public string clip;
		public WrapMode wrapMode;

		public bool isPlaying { get; private set; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public void Play() { isPlaying = true; }

		public void Play(string name)
		{
			clip = name;
			isPlaying = true;
		}

		public void CrossFade(string name) { Play(name); }

		public void Stop() { isPlaying = false; }
	}
}
