// Stand-in for the Unity engine: the built-in components the scripts use (renderers, colliders,
// animator, particles, camera). Nothing is drawn; their state is kept and shown by the host.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		[SerializeField] private bool enabledValue = true;
		public int sortingOrder;

		public bool enabled
		{
			get { return enabledValue; }
			set { enabledValue = value; }
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;

		internal override string Describe()
		{
			string text = "sprite=" + (sprite != null ? sprite.name : "none");
			if (color.r != 1f || color.g != 1f || color.b != 1f || color.a != 1f)
				text += " color=" + color;
			return enabled ? text : text + " hidden";
		}
	}

	public class Collider : Component
	{
		[SerializeField] private bool enabledValue = true;
		public bool isTrigger;

		public bool enabled
		{
			get { return enabledValue; }
			set { enabledValue = value; }
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public sealed class Animator : Behaviour
	{
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public void SetTrigger(string name)
		{
			parameters[name] = "triggered";
		}

		internal override string Describe()
		{
			return parameters.Count == 0 ? null : string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>Emits for one second of game time after it is enabled or played.</summary>
	public sealed class ParticleSystem : Component
	{
		private float playedAt = -1f;
		public bool enableEmission { get; set; }

		public void Play(bool withChildren)
		{
			playedAt = Time.time;
		}

		public bool IsAlive(bool withChildren)
		{
			if (playedAt < 0f)
				playedAt = Time.time;
			return Time.time - playedAt < 1f;
		}
	}

	public sealed class Camera : Behaviour
	{
		/// <summary>The camera that is rendering; set by the engine while it sends OnWillRenderObject.</summary>
		public static Camera current { get; internal set; }

		public static Camera main
		{
			get { return Engine.FindActive<Camera>(); }
		}

		/// <summary>Screen and world coordinates are the same in this stand-in.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public class Sprite : Object
	{
		internal Sprite()
		{
		}

		public Bounds bounds
		{
			get { return new Bounds { size = Vector3.one }; }
		}
	}

	public class Texture : Object
	{
		public TextureWrapMode wrapMode { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			name = "Texture" + width + "x" + height;
		}
	}

	public enum TextureWrapMode
	{
		Repeat,
		Clamp,
	}

	public sealed class AudioClip : Object
	{
		internal AudioClip()
		{
		}
	}

	public sealed class TextAsset : Object
	{
		internal TextAsset()
		{
		}

		public string text { get; internal set; }
	}
}
