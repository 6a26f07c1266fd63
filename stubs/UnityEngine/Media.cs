// Stand-in for the Unity engine: what only shows or sounds keeps the values set on it and does nothing else;
// a NavMeshAgent moves toward its destination at its speed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Records what scripts ask of animation, animator and audio components so a run can be read
	/// back, and moves a NavMeshAgent in a straight line when its Step runs; nothing is drawn,
	/// heard or blended.
	/// </summary>
	public enum QueueMode { CompleteOthers, PlayNow }
	public enum PlayMode { StopSameLayer, StopAll }
	public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
	public enum NetworkDisconnection { LostConnection, Disconnected }

	public class AnimationClip : Object { public float length = 1f; }
	public class AudioClip : Object { public float length = 1f; }
	public class Material : Object { public Color color = Color.white; public Texture mainTexture; }
	public class Mesh : Object { public Vector3[] vertices = new Vector3[0]; public int[] triangles = new int[0]; }

	public class AnimationState
	{
		public string name;
		public int layer;
		public float speed = 1f, weight, time, length = 1f;
		public bool enabled;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>The name of the clip playing last.</summary>
		public string playing = "";
		/// <summary>
		/// A name with no state gets a new one here, unlike Unity, which gives null for a clip the
		/// component lacks.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (name == null) return null;
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool Play() { return clip != null && Play(clip.name); }
		/// <summary>
		/// Always gives true and only records the name, unlike Unity, which gives false when no
		/// clip has that name.
		/// </summary>
		public bool Play(string name) { playing = name; return true; }
		public bool Play(string name, PlayMode mode) { return Play(name); }
		public void CrossFade(string name) { playing = name; }
		public void CrossFade(string name, float fadeLength) { playing = name; }
		public void CrossFade(string name, float fadeLength, PlayMode mode) { playing = name; }
		public AnimationState PlayQueued(string name) { playing = name; return this[name]; }
		public AnimationState PlayQueued(string name, QueueMode queue) { playing = name; return this[name]; }
		public AnimationState PlayQueued(string name, QueueMode queue, PlayMode mode) { playing = name; return this[name]; }
		public void Stop() { playing = ""; }
		public bool IsPlaying(string name) { return playing == name; }
		public bool isPlaying { get { return playing != ""; } }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		readonly Dictionary<int, float> weights = new Dictionary<int, float>();
		public int layerCount = 1;
		public float speed = 1f;
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		/// <summary>
		/// Sets the value at once, where Unity would move toward it over dampTime.
		/// </summary>
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { parameters[name] = value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void SetLayerWeight(int layer, float weight) { weights[layer] = weight; }
		public float GetLayerWeight(int layer) { return weights.TryGetValue(layer, out float w) ? w : 0f; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, playOnAwake = true, mute;
		public float volume = 1f, pitch = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>The clip played last, for a reader of the run.</summary>
		public AudioClip lastPlayed;
		/// <summary>
		/// isPlaying stays true until Pause or Stop, unlike Unity, where it turns false when a clip
		/// that does not loop ends.
		/// </summary>
		public void Play() { isPlaying = true; lastPlayed = clip; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { lastPlayed = c; }
		public void PlayOneShot(AudioClip c, float volumeScale) { lastPlayed = c; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material(), sharedMaterial;
		public Material[] materials = new Material[0];
		public Bounds bounds { get { Vector3 p = transform.position; return new Bounds { min = p, max = p }; } }
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { public Mesh mesh = new Mesh(), sharedMesh; }
	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour { public float intensity = 1f, range = 10f; public Color color = Color.white; public LightType type; }
	public class ParticleEmitter : Component { public bool emit = true, enabled = true; public float minEmission, maxEmission; public void ClearParticles() { } public void Emit() { } }
	public class GUIText : Behaviour { public string text = ""; public Color color = Color.white; }
	public class GUITexture : Behaviour { public Texture texture; public Rect pixelInset; public Color color = Color.white; }

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, angularSpeed = 120f, acceleration = 8f, stoppingDistance, radius = 0.5f;
		public bool updateRotation = true, isStopped;
		Vector3 destination_;
		public bool hasPath { get; private set; }
		public Vector3 destination { get { return destination_; } set { SetDestination(value); } }
		public Vector3 velocity { get; private set; }
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, destination_) : 0f; } }
		public bool SetDestination(Vector3 target) { destination_ = target; hasPath = true; isStopped = false; return true; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		public void ResetPath() { hasPath = false; }
		public void Move(Vector3 offset) { transform.position += offset; }
		public bool Warp(Vector3 p) { transform.position = p; return true; }

		/// <summary>Each frame: toward the destination at its speed, on the ground's plane, turning to face it.</summary>
		internal void Step()
		{
			velocity = Vector3.zero;
			if (!hasPath || isStopped) return;
			Vector3 pos = transform.position, to = new Vector3(destination_.x, pos.y, destination_.z);
			float dist = Vector3.Distance(pos, to);
			if (dist <= Math.Max(stoppingDistance, 0.01f)) { hasPath = false; return; }
			Vector3 next = Vector3.MoveTowards(pos, to, speed * Time.deltaTime);
			if (updateRotation && dist > 0.01f) transform.rotation = Quaternion.LookRotation(to - pos);
			velocity = Time.deltaTime > 0 ? (next - pos) / Time.deltaTime : Vector3.zero;
			transform.position = next;
		}
	}
}
