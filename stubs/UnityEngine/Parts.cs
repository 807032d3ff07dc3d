// Stand-in for the game engine's rendering, text, animation, sound and particle parts, which cannot be had
// here: each only holds the state that the game's scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	public sealed class Material
	{
		public Texture mainTexture { get; set; }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material material { get; } = new Material();
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; } = string.Empty;
	}

	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
	}

	/// <summary>
	/// States by clip name; Play keeps the clip that was played last.
	/// </summary>
	public sealed class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public string playing { get; private set; }

		public AnimationState this[string name]
		{
			get { return this.states.TryGetValue(name, out AnimationState state) ? state : null; }
		}

		public void AddClip(string name)
		{
			this.states[name] = new AnimationState();
		}

		public bool Play(string animation)
		{
			if (!this.states.ContainsKey(animation))
			{
				return false;
			}
			this.playing = animation;
			return true;
		}
	}

	/// <summary>
	/// Keeps the trigger that was set last.
	/// </summary>
	public sealed class Animator : Behaviour
	{
		public string trigger { get; private set; }

		public void SetTrigger(string name)
		{
			this.trigger = name;
		}
	}

	public sealed class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	/// <summary>
	/// Plays only when it is enabled and its object is active, and stops with either.
	/// </summary>
	public sealed class AudioSource : Behaviour
	{
		private bool started;

		public float volume { get; set; } = 1f;

		public AudioClip clip { get; set; }

		public bool isPlaying
		{
			get { return this.started && this.enabled && this.gameObject.activeInHierarchy; }
		}

		public void Play()
		{
			this.started = this.enabled && this.gameObject.activeInHierarchy;
		}

		public void Stop()
		{
			this.started = false;
		}
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	public sealed class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			this.isPlaying = true;
		}
	}
}
