// Stand-in for the Unity engine's physics, rendering, audio and animation components and assets
// (Collider, Collision, Rigidbody, ConfigurableJoint, MeshRenderer, Material, Texture, Sprite,
// AudioSource, AudioClip, Animator): they hold the values that the scripts set; nothing is
// simulated, drawn or heard. AudioSource.Play prints what it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	// What the physics engine hands to OnCollisionEnter; the example makes it from the other collider.
	public class Collision
	{
		public Collision(Collider other)
		{
			gameObject = other.gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1;
	}

	public class ConfigurableJoint : Component
	{
		public Rigidbody connectedBody;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public override string ToString() => name + " (" + mainTexture + ", " + color + ")";
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() => Console.WriteLine(name + " plays " + clip);
	}

	public class Animator : Behaviour
	{
		public readonly SortedDictionary<string, bool> parameters = new SortedDictionary<string, bool>();
		public void SetBool(string name, bool value) => parameters[name] = value;
	}
}
