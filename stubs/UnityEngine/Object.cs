// Stand-in of Unity 4's object model (UnityEngine), written from what the scripts call: not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>Destroys at the end of the frame, as Unity does.</summary>
		public static void Destroy(Object o) { if (o != null) Host.pendingDestroy.Add(o); }

		public static Object Instantiate(Object original) { return Instantiate(original, Vector3.zero, Quaternion.identity, false); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, position, rotation, true); }

		static Object Instantiate(Object original, Vector3 position, Quaternion rotation, bool place)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = source.Clone(null);
			if (place) { copy.transform.position = position; copy.transform.rotation = rotation; }
			return original is Component ? (Object)copy.GetComponent(original.GetType()) : copy;
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : class { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			if (!activeInHierarchy) return found.ToArray();
			found.AddRange(components.Where(c => !c.destroyed).OfType<T>());
			foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		/// <summary>The Unity 4 form: the component type by its class name.</summary>
		public Component AddComponent(string className)
		{
			// A class name that matches no type leaves type null, and the Activator call then
			// throws in this stub, whereas Unity 4 logs an error and returns null.
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("UnityEngine." + className) ?? a.GetType(className)).FirstOrDefault(t => t != null);
			return AddComponent(type);
		}
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		// Unity 4's shortcuts to the first component of a kind.
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		/// <summary>Active objects with the tag, as Unity finds them.</summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag just yields an empty array in this stub, whereas Unity throws for a
			// tag that is not in its tag list.
			return Host.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.tag = tag; copy.layer = layer; copy.active = active;
			copy.transform.parent = parent;
			Transform from = transform, to = copy.transform;
			to.localPosition = from.localPosition; to.localEulerAngles = from.localEulerAngles; to.localScale = from.localScale;
			foreach (Component c in components.Skip(1).Where(c => !c.destroyed))
			{
				Component cc = c.Copy();
				cc.gameObject = copy;
				copy.components.Add(cc);
			}
			foreach (Transform child in from.children.ToList()) child.gameObject.Clone(to);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		/// <summary>
		/// Copy is a shallow MemberwiseClone, so a copied component's fields that point at objects
		/// in the original hierarchy still point there, whereas Unity's Instantiate remaps such
		/// references to the matching objects in the clone.
		/// </summary>
		internal virtual Component Copy() { Component c = (Component)MemberwiseClone(); c.started = false; return c; }
		internal bool started;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Vector3 eulerAngles
		{
			// World angles are the parent's and the child's Euler angles added axis by axis, which
			// agrees with Unity's quaternion composition only for turns about one shared axis.
			get { return parentT == null ? localEulerAngles : parentT.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentT == null ? value : value - parentT.eulerAngles; }
		}
		public Quaternion rotation
		{
			get { return Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
			set { eulerAngles = value.eulerAngles; }
		}
		public Vector3 lossyScale
		{
			get { Vector3 s = parentT == null ? Vector3.one : parentT.lossyScale; return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection(Vector3 v) { return rotation * v; }
		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			return position + rotation * new Vector3(p.x * s.x, p.y * s.y, p.z * s.z);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 v = Quaternion.InverseRotate(rotation, p - position);
			return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
		}
		internal override Component Copy() { throw new InvalidOperationException(); }
	}
}
