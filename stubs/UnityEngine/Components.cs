// Stand-ins for Unity's built-in components. Nothing is drawn or heard: each records what was set
// or played. Camera.main maps an orthographic view of 1280x720 pixels; Physics2D finds box colliders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		static Camera main_;
		/// <summary>Half the view's height in world units.</summary>
		const float orthographicSize = 5;
		public float nearClipPlane = 0.3f;
		public static Camera main => main_ ??= new Camera();

		float Ppu => Screen.height / (2 * orthographicSize);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * Ppu + Screen.width / 2f, p.y * Ppu + Screen.height / 2f, p.z + 10);
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - Screen.width / 2f) / Ppu, (p.y - Screen.height / 2f) / Ppu, p.z - 10);
	}

	/// <summary>A box of size x size at the object's position (scaled with it), with its tag.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal bool Contains(Vector2 p)
		{
			var s = transform.lossyScale;
			var c = transform.position;
			float cx = c.x + offset.x * s.x, cy = c.y + offset.y * s.y;
			return System.Math.Abs(p.x - cx) <= System.Math.Abs(size.x * s.x) / 2 && System.Math.Abs(p.y - cy) <= System.Math.Abs(size.y * s.y) / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>The first enabled collider on an active object that holds the origin point.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D { collider = HitAt(origin) };

		internal static Collider2D HitAt(Vector2 p) =>
			Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).FirstOrDefault(c => c.enabled && c.Contains(p));
	}

	public class AudioClip : Object
	{
		public float length { get; set; } = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Material() { }
		public Vector2 mainTextureOffset;
		public Material(Material source) { colors = new Dictionary<string, Color>(source.colors); mainTextureOffset = source.mainTextureOffset; }
		public bool HasProperty(string name) => colors.ContainsKey(name);
		public Color GetColor(string name) => colors.TryGetValue(name, out var c) ? c : default;
		public void SetColor(string name, Color value) { colors[name] = value; }
	}

	public class Renderer : Component
	{
		Material own;
		public Material sharedMaterial;
		/// <summary>This renderer's own copy of its shared material, made on first use.</summary>
		public Material material
		{
			get
			{
				if (own is null && sharedMaterial is not null)
					sharedMaterial = own = new Material(sharedMaterial);
				return own;
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Light : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Animator : Behaviour
	{
		/// <summary>The last state played, -1 before any.</summary>
		public int playing { get; private set; } = -1;
		public void Play(int stateNameHash) { playing = stateNameHash; }
	}

	public class ParticleSystem : Component
	{
		/// <summary>Nothing is drawn, so there is nothing to emit.</summary>
		public void Play() { }
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour { }
}

namespace UnityEngine.Networking { internal static class Unused { } }
namespace UnityEngine.Events { internal static class Unused { } }
namespace UnityEngine.Windows { internal static class Unused { } }
