// Stand-in for the Unity engine: objects, components and the assets they point at.
// Only the members the game's scripts call, and what player/ needs to build its scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool Destroyed;

		// A component is gone with its object.
		internal virtual bool Gone {
			get { return Destroyed; }
		}

		/// <summary>
		/// Anything other than a GameObject throws an InvalidCastException in this stub; Unity
		/// copies any Object.
		/// </summary>
		public static Object Instantiate (Object original) {
			return ((GameObject)original).Clone (null);
		}

		/// <summary>
		/// Only a GameObject is queued here; destroying a component does nothing in this stub,
		/// while Unity removes the component.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject Go = obj as GameObject;
			if (Go != null && !Engine.To_Destroy.Contains (Go)) {
				Engine.To_Destroy.Add (Go);
			}
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator == (Object a, Object b) {
			bool a_Null = (object)a == null || a.Gone;
			bool b_Null = (object)b == null || b.Gone;
			if (a_Null || b_Null) {
				return a_Null == b_Null;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return this == other as Object;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> Components = new List<Component> ();
		internal bool Active_Self = true;

		public GameObject (string name) : this (name, null, true) {
		}

		internal GameObject (string name, Transform parent, bool in_Scene) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			if (parent != null) {
				transform.parent = parent;
				parent.Children.Add (transform);
			}
			if (in_Scene) {
				Engine.Scene.Add (this);
			}
		}

		public Renderer renderer {
			get { return GetComponent<Renderer> (); }
		}

		public bool activeInHierarchy {
			get { return Active_Self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			Active_Self = value;
		}

		public T GetComponent<T> () {
			foreach (Component c in Components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			Components.Add (c);
			return c;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, while Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.Scene.FindAll (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		// Instantiate: a copy with its children and components, put in the scene.
		internal GameObject Clone (Transform parent) {
			GameObject Copy = new GameObject (parent == null ? name + "(Clone)" : name, parent, true);
			Copy.tag = tag;
			Copy.Active_Self = Active_Self;
			Copy.transform.localPosition = transform.localPosition;
			Copy.transform.rotation = transform.rotation;
			foreach (Component c in Components) {
				Copy.Components.Add (c.Copy (Copy));
			}
			foreach (Transform Child in transform.Children) {
				Child.gameObject.Clone (Copy.transform);
			}
			return Copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		internal override bool Gone {
			get { return gameObject.Destroyed; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return gameObject.renderer; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		// Copies the fields as Unity copies serialized fields: arrays are copied, not shared.
		internal Component Copy (GameObject owner) {
			Component c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			for (Type t = GetType (); t != typeof (Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Array a = f.GetValue (c) as Array;
					if (a != null) {
						f.SetValue (c, a.Clone ());
					}
				}
			}
			Behaviour b = c as Behaviour;
			if (b != null) {
				b.Started = false;
				b.Calls = new Dictionary<string, Action> ();
			}
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool Started;
		internal Dictionary<string, Action> Calls = new Dictionary<string, Action> ();

		// The script's Start, Update, OnGUI or OnMouseDown (its own or its base class's), or null.
		internal Action Call (string method) {
			Action a;
			if (!Calls.TryGetValue (method, out a)) {
				MethodInfo m = null;
				for (Type t = GetType (); m == null && t != typeof (Behaviour); t = t.BaseType) {
					m = t.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				a = m == null ? null : (Action)Delegate.CreateDelegate (typeof (Action), this, m);
				Calls [method] = a;
			}
			return a;
		}
	}

	public class MonoBehaviour : Behaviour {
	}

	public enum Space { World, Self }

	public class Transform : Component, IEnumerable {
		internal Transform parent;
		internal List<Transform> Children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Only the parent's position is added in this stub; Unity also applies the parent's
		/// rotation and scale.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo) {
			Quaternion r = Quaternion.Euler (xAngle, yAngle, zAngle);
			rotation = relativeTo == Space.World ? r * rotation : rotation * r;
		}

		public IEnumerator GetEnumerator () {
			return Children.ToArray ().GetEnumerator ();
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Sprite : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Animator : Behaviour {
		internal Dictionary<string, bool> Bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) {
			Bools [name] = value;
		}
	}

	public class AnimatorOverrideController : Object {
	}

	public class Camera : Behaviour {
		static GameObject Main_Object;

		// The Camera of the scene object tagged "MainCamera".
		public static Camera main {
			get {
				if (Main_Object == null) {
					Main_Object = Engine.Scene.Find (g => g.tag == "MainCamera" && g.activeInHierarchy);
				}
				return Main_Object == null ? null : Main_Object.GetComponent<Camera> ();
			}
		}
	}
}
