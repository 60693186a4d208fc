// Stand-in of Unity 4's components and assets (UnityEngine), written from what the scripts call:
// not Unity. They keep what is set, so a test can read it; nothing is drawn or simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class RenderTexture : Texture { }
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class GUIStyle
	{
		public string name;
		public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
	}
	public class GUISkin : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; if (property == "_MainTex") mainTextureOffset = offset; }
		public Vector2 GetTextureOffset(string property) { Vector2 v; offsets.TryGetValue(property, out v); return v; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		/// <summary>The object's own material, made on first use as in Unity.</summary>
		public Material material { get { return mat ?? (mat = new Material { name = name }); } set { mat = value; } }
		public Bounds bounds { get { return new Bounds { center = transform.position, size = transform.lossyScale }; } }
	}
	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2 }

	public class Camera : Behaviour
	{
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float farClipPlane = 1000f;
		public RenderTexture targetTexture;
		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject o in Host.objects)
					if (o.tag == "MainCamera" && o.activeInHierarchy)
						foreach (Component c in o.components)
							if (c is Camera && ((Camera)c).enabled && !c.destroyed) return (Camera)c;
				return null;
			}
		}
		/// <summary>Screen points are world x,y: the ray starts at z -1000 and runs along +z.</summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, -1000f), Vector3.forward); }
	}

	public class GUILayer : Behaviour { }

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Animator : Behaviour { }

	public class Terrain : Behaviour
	{
		public float heightmapPixelError = 5f;
		public float treeDistance = 5000f;
		public float treeBillboardDistance = 50f;
		/// <summary>The scene's terrain: the first one on an active object.</summary>
		public static Terrain activeTerrain
		{
			get
			{
				foreach (GameObject o in Host.objects)
					if (o.activeInHierarchy) { Terrain t = o.GetComponent<Terrain>(); if (t) return t; }
				return null;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public float volume = 1f;
		bool playing;
		/// <summary>Host API: the clips played at a point, in order.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { played.Add(clip); }
		public void Play() { playing = clip != null; }
		public bool isPlaying { get { return playing && enabled && gameObject.activeInHierarchy; } }
		/// <summary>Host API: the clip has played to its end.</summary>
		public void Finish() { playing = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
	public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;
		/// <summary>The forces added since the body was made: force and the point it acts at.</summary>
		public List<KeyValuePair<Vector3, Vector3>> forces = new List<KeyValuePair<Vector3, Vector3>>();
		public void AddForce(Vector3 force) { forces.Add(new KeyValuePair<Vector3, Vector3>(force, transform.position)); }
		public void AddForceAtPosition(Vector3 force, Vector3 position) { forces.Add(new KeyValuePair<Vector3, Vector3>(force, position)); }
		internal override Component Copy() { Rigidbody r = (Rigidbody)base.Copy(); r.forces = new List<KeyValuePair<Vector3, Vector3>>(); return r; }
	}

	/// <summary>A collider is the box around its transform: position and lossyScale.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { Rigidbody r = t.GetComponent<Rigidbody>(); if (r) return r; } return null; }
		}
	}
	public class BoxCollider : Collider { }

	public struct WheelHit
	{
		public Vector3 point;
	}

	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		/// <summary>Host API: where the wheel touches the ground, or null in the air.</summary>
		public Vector3? groundPoint;
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit { point = groundPoint ?? Vector3.zero };
			return groundPoint.HasValue;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}
}
