// Stand-in for Unity's built-in components. No physics simulation and no renderer: a Rigidbody keeps what is set,
// contacts come from the Player's touch command, sounds and particle effects are blank 1 s clips,
// animation clips are names whose states advance with the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		[NonSerialized] Material ownMaterial;

		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } }

		internal override void Cloned() { if (ownMaterial != null) ownMaterial = new Material { mainTexture = ownMaterial.mainTexture }; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
	}

	public enum ForceMode { Impulse = 1 }

	public class Rigidbody : Component
	{
		bool sleeping;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool freezeRotation { get; set; }

		public void AddForce(Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); sleeping = false; }
		/// <summary>
		/// The mode is ignored: any call adds force / mass at once, as Unity's Impulse does.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force / mass; sleeping = false; }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
		/// <summary>
		/// Unlike Unity, torque is divided by mass rather than applied through the inertia tensor.
		/// </summary>
		public void AddTorque(Vector3 torque) { angularVelocity = angularVelocity + torque * (Time.fixedDeltaTime / mass); }
		public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public bool IsSleeping() { return sleeping; }
	}

	public class Collision
	{
		internal Collision(Collider other) { collider = other; }

		public Collider collider { get; }
	}

	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { }
	}

	public struct RaycastHit
	{
		public Collider collider { get { return null; } }
	}

	public static class Physics
	{
		/// <summary>
		/// This never hits: it gives false and an empty hit for any ray, and Ray keeps no origin or
		/// direction, unlike Unity, which tests the scene's colliders.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	// A blank clip of 1 s of game time: it plays until then, or until it is stopped.
	public class AudioSource : Behaviour
	{
		float left, delay;

		public float volume { get; set; } = 1f;
		public bool isPlaying { get { return left > 0f; } }

		public void Play() { left = 1f; delay = 0f; }
		public void PlayDelayed(float seconds) { left = 1f; delay = seconds; }
		public void Stop() { left = 0f; }
		public void Pause() { left = 0f; }

		internal void Tick(float dt)
		{
			if (delay > 0f) { delay -= dt; return; }
			if (left > 0f) left -= dt;
		}
	}

	public class ParticleSystem : Component
	{
		float left;

		public bool isPlaying { get { return left > 0f; } }
		public void Play() { left = 1f; }
		public void Stop() { left = 0f; }

		internal void Tick(float dt) { if (left > 0f) left -= dt; }
	}

	public enum CameraClearFlags { SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.SolidColor;

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float f = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((p.x * f / aspect / p.z + 1f) / 2f, (p.y * f / p.z + 1f) / 2f, p.z);
		}
	}

	public class Light : Behaviour
	{
	}

	public class Terrain : Behaviour
	{
		public float heightmapPixelError { get; set; } = 5f;

		// A flat terrain at the height of its object.
		public float SampleHeight(Vector3 worldPosition) { return 0f; }
	}

	public class AnimationState
	{
		internal AnimationState(string name) { this.name = name; }

		public string name { get; }
		public float speed { get; set; } = 1f;
		public float normalizedTime { get; set; }
	}

	// Each clip counts as 1 s long; the playing clip's normalizedTime advances by deltaTime * speed.
	public class Animation : Behaviour, IEnumerable
	{
		[NonSerialized] Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		[NonSerialized] AnimationState playing;

		public AnimationState this[string name]
		{
			get
			{
				// Unlike Unity, which gives null for a clip the Animation lacks, any name here
				// gets a new state, and Play always returns true.
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState(name);
				return s;
			}
		}

		public bool IsPlaying(string name) { return playing != null && playing.name == name; }

		public bool Play(string name)
		{
			AnimationState s = this[name];
			if (playing != s) { s.normalizedTime = 0f; playing = s; }
			return true;
		}

		/// <summary>
		/// fadeLength is ignored: the clip switches at once instead of blending.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }

		public void Stop() { if (playing != null) playing.normalizedTime = 0f; playing = null; }

		public void Stop(string name) { if (IsPlaying(name)) Stop(); }

		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }

		internal void Tick(float dt) { if (playing != null) playing.normalizedTime += dt * playing.speed; }

		internal override void Cloned()
		{
			var copy = new Dictionary<string, AnimationState>();
			foreach (AnimationState s in states.Values) copy[s.name] = new AnimationState(s.name) { speed = s.speed };
			states = copy;
			playing = null;
		}
	}
}
