// Stand-in for Unity's components and assets that the game's scripts touch: physics bodies and trigger
// boxes, renderers, materials, textures, sprites, sound, particles, text meshes, Animation with its clips
// and events, and Animator. Each keeps its state so that what a player would see can be read off it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component { }

	public class Collider : Component { }

	/// <summary>
	/// A trigger box centred on its object's position.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1, 1);
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Sprite : Object { }

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class Renderer : Component
	{
		public Material[] materials { get; set; } = new Material[0];
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class RectTransform : Component
	{
		public Vector2 sizeDelta { get; set; }
	}

	public class TextMesh : Component
	{
		string content = "";

		/// <summary>
		/// As in the engine, a null text reads back as empty.
		/// </summary>
		public string text { get => content; set => content = value ?? ""; }
	}

	public class Canvas : Behaviour { }

	public class AudioSource : Behaviour
	{
		float _volume = 1;
		public float pitch { get; set; } = 1;
		public float volume { get => _volume; set => _volume = Math.Clamp(value, 0, 1); }
		/// <summary>
		/// No sound is played here.
		/// </summary>
		public void Play() { }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class AnimationEvent
	{
		public float time { get; set; }
		public string functionName { get; set; }
	}

	public class AnimationClip : Object
	{
		internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public float length { get; set; }
		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}

	public class AnimationState
	{
		internal AnimationClip clip;
		internal bool playing;
		internal float time;
		public float speed { get; set; } = 1;
	}

	/// <summary>
	/// Named clips, one playing at a time; a clip stops at its end, and its events send their
	/// function names to the MonoBehaviours of this object as the time passes them.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states[name];

		public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { clip = clip }; }

		/// <summary>
		/// Stops the other clips; a clip that is already playing goes on without a rewind.
		/// </summary>
		public bool Play(string animation)
		{
			if (!states.TryGetValue(animation, out AnimationState state))
				return false;
			foreach (AnimationState other in states.Values.Where(s => s != state))
				other.playing = false;
			if (!state.playing)
			{
				state.playing = true;
				state.time = 0;
			}
			return true;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values.Where(s => s.playing).ToList())
			{
				float from = state.time;
				state.time = Math.Max(0, from + deltaTime * state.speed);
				bool ended = state.time >= state.clip.length;
				if (ended)
				{
					state.time = state.clip.length;
					state.playing = false;
				}
				foreach (AnimationEvent e in state.clip.events)
					if (e.time >= from && (e.time < state.time || ended && e.time <= state.time))
						Engine.SendMessage(gameObject, e.functionName);
			}
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public int GetInteger(string name) => integers.TryGetValue(name, out int value) ? value : 0;
		public void SetInteger(string name, int value) { integers[name] = value; }
		/// <summary>
		/// No states are animated here.
		/// </summary>
		public void Play(string stateName) { }
	}
}
