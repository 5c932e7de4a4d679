// Stand-in for the Unity engine (UnityEngine): the built-in components the scripts use. They keep
// the values the scripts set; nothing is drawn or heard. Colliders give the boxes that the
// player loop (Host) tests for triggers, rays and mouse picks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Color backgroundColor;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
					if (!go.destroyed && go.tag == "MainCamera" && go.activeInHierarchy)
					{
						Camera c = go.GetComponent<Camera>();
						if (c != null && c.enabled) return c;
					}
				return null;
			}
		}
		[Obsolete("Use Camera.main")] public static Camera mainCamera { get { return main; } }

		// Orthographic projection: the view is 2·size high, aspect·2·size wide, around the camera.
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
				c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / (2 * orthographicSize * aspect) + 0.5f,
				(w.y - c.y) / (2 * orthographicSize) + 0.5f, w.z - c.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 v = WorldToViewportPoint(w);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		internal Bounds View()
		{
			return new Bounds(transform.position, new Vector3(2 * orthographicSize * aspect, 2 * orthographicSize, 1e6f));
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public int sortingLayerID;
		Material m_Material = new Material { name = "Sprites-Default" };
		[NonSerialized] bool ownMaterial;

		/// <summary>As in the engine, reading the material gives this renderer its own copy.</summary>
		public Material material
		{
			get
			{
				if (!ownMaterial && m_Material != null) { m_Material = new Material(m_Material); ownMaterial = true; }
				return m_Material;
			}
			set { m_Material = value; ownMaterial = true; }
		}

		/// <summary>World box: the object's size (a sprite's size, else one unit) scaled by the transform.</summary>
		public Bounds bounds
		{
			get
			{
				Vector2 size = Size();
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
			}
		}
		internal virtual Vector2 Size() { return new Vector2(1, 1); }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		internal override Vector2 Size() { return sprite != null ? sprite.size : base.Size(); }
	}

	public sealed class MeshRenderer : Renderer { }

	public sealed class TextMesh : Component
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	/// <summary>Keeps its parameters and playback state; the host fires the clips' events.</summary>
	public sealed class Animator : Behaviour
	{
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		public bool playing;

		public void SetInteger(string name, int value) { parameters[name] = value; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && v is bool && (bool)v; }
		/// <summary>Back to the default state: the parameters are cleared.</summary>
		public void Rebind() { parameters.Clear(); }
		public void StartPlayback() { playing = true; }
		public void StopPlayback() { playing = false; }
	}

	/// <summary>Plays nothing; a clip counts as playing for its length after Play, until Pause or Stop.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		[NonSerialized] float startedAt = -1;

		public void Play() { startedAt = Time.realtime; }
		public void Stop() { startedAt = -1; }
		public void Pause() { startedAt = -1; }
		public bool isPlaying
		{
			get
			{
				if (startedAt < 0 || clip == null) return false;
				return Time.realtime - startedAt < clip.length / Math.Max(Math.Abs(pitch), 0.01f);
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;
		/// <summary>The box, offset by center and scaled by the transform.</summary>
		internal override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 c = transform.position + new Vector3(center.x * s.x, center.y * s.y, 0);
				return new Bounds(c, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
			}
		}
	}

	public struct RaycastHit2D
	{
		Collider2D m_Collider;
		internal RaycastHit2D(Collider2D c) { m_Collider = c; }
		public Collider2D collider { get { return m_Collider; } }
		public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.m_Collider != null; }
	}

	public class Collision
	{
		public Transform transform;
	}

	public sealed class Light : Behaviour
	{
		public float intensity = 1;
	}

	public sealed class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool loop = true;
		public float duration = 5;
	}

	public sealed class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class GUIElement : Behaviour { }
	public sealed class GUIText : GUIElement { }
}
