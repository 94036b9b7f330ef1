// A stand-in for the game engine's look, sound, animation and GUI types, written from the
// scripts' own calls. Nothing is drawn or heard: each keeps what it was asked for, for the host.
// It is not the engine.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
	}

	public class GUIStyle {
	}

	public class Material {
		public Color color = Color.white;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset (string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

		public Vector2 GetTextureOffset (string propertyName) {
			Vector2 offset;
			offsets.TryGetValue(propertyName, out offset);
			return offset;
		}

		internal Material Copy () {
			Material copy = (Material)MemberwiseClone();
			copy.offsets = new Dictionary<string, Vector2>(offsets);
			return copy;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
		Material ownMaterial;

		public Material material {
			get { return ownMaterial ?? (ownMaterial = new Material()); }
			set { ownMaterial = value; }
		}

		internal override Component Copy () {
			Renderer copy = (Renderer)base.Copy();
			copy.ownMaterial = material.Copy();
			return copy;
		}
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Light : Behaviour {
	}

	public class Camera : Behaviour {
		// The first enabled camera on an active object tagged MainCamera.
		public static Camera main {
			get {
				foreach (GameObject obj in Engine.objects)
					if (obj.tag == "MainCamera" && obj.activeInHierarchy && obj.GetComponent<Camera>() != null && obj.GetComponent<Camera>().enabled)
						return obj.GetComponent<Camera>();
				return null;
			}
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		// Host part: every clip played, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip oneShot) { played.Add(oneShot); }
		public void Play () { played.Add(clip); }

		internal override Component Copy () {
			AudioSource copy = (AudioSource)base.Copy();
			copy.played = new List<AudioClip>();
			return copy;
		}
	}

	public enum WrapMode { Default, Once, Loop, ClampForever }

	public enum QueueMode { CompleteOthers, PlayNow, CombineAll }

	public class AnimationClip : Object {
		public float length = 1;
	}

	public class AnimationState {
		public string name;
		public float speed = 1;
		public WrapMode wrapMode;
		public float length = 1;

		internal bool Endless { get { return wrapMode == WrapMode.Loop || wrapMode == WrapMode.ClampForever || speed <= 0; } }
	}

	// A state plays for its length over its speed, and without end under Loop or ClampForever; a
	// queued state starts when the one before it ends.
	public class Animation : Behaviour {
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		List<AnimationState> queue = new List<AnimationState>();
		AnimationState current;
		double startedAt;

		public AnimationState this[string name] {
			get {
				AnimationState state;
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public void Play () {
			this[clip.name].length = clip.length;
			Play(clip.name);
		}

		// A state already playing goes on without rewinding.
		public void Play (string name) {
			Advance();
			queue.Clear();
			if (current == null || current.name != name)
				Begin(this[name], Engine.time);
		}

		public void CrossFade (string name) { Play(name); }

		public void PlayQueued (string name, QueueMode mode) {
			Advance();
			if (mode == QueueMode.PlayNow || current == null)
				Begin(this[name], Engine.time);
			else
				queue.Add(this[name]);
		}

		public void Stop () {
			current = null;
			queue.Clear();
		}

		public bool isPlaying { get { Advance(); return current != null; } }

		public bool IsPlaying (string name) {
			Advance();
			return current != null && current.name == name;
		}

		void Begin (AnimationState state, double at) {
			current = state;
			startedAt = at;
		}

		void Advance () {
			while (current != null && !current.Endless && Engine.time >= startedAt + current.length / current.speed - 1e-6) {
				double end = startedAt + current.length / current.speed;
				current = null;
				if (queue.Count > 0) {
					Begin(queue[0], end);
					queue.RemoveAt(0);
				}
			}
		}

		internal override Component Copy () {
			Animation copy = (Animation)base.Copy();
			copy.states = new Dictionary<string, AnimationState>();
			copy.queue = new List<AnimationState>();
			copy.current = null;
			return copy;
		}
	}

	public enum EventType { MouseDown, Repaint }

	// Set by the host; back to Repaint after the frame's OnGUI.
	public class Event {
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
		public Vector2 mousePosition;
	}

	public static class GUI {
		// Host part: what the last OnGUI drew.
		public class Drawn {
			public Rect rect;
			public string text;
			public Texture texture;
			public Color color;
		}

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static Color color = Color.white;

		static void Draw (Rect rect, string text, Texture texture) {
			drawn.Add(new Drawn { rect = rect, text = text, texture = texture, color = color });
		}

		public static void DrawTexture (Rect rect, Texture image) { Draw(rect, null, image); }
		public static void Label (Rect rect, string text, GUIStyle style) { Draw(rect, text, null); }
		public static void Label (Rect rect, Texture image) { Draw(rect, null, image); }

		// True in a frame whose event is a press inside the rect.
		public static bool Button (Rect rect, string text, GUIStyle style) {
			Draw(rect, text, null);
			return Event.current.type == EventType.MouseDown && rect.Contains(Event.current.mousePosition);
		}
	}
}
