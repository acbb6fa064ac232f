// Stand-in for the Unity engine: the runtime that runs the scripts frame by frame (Start, Update,
// OnGUI, OnMouseDown), destroys at the end of the frame, and takes the player's input.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> Scene = new List<GameObject> ();		// in the scene, in creation order
		public static List<GUI_Control> Controls = new List<GUI_Control> ();	// what the GUI drew in the last frame
		public static List<string> Log = new List<string> ();				// the console: exceptions and OpenURL
		internal static List<GameObject> To_Destroy = new List<GameObject> ();
		internal static GUI_Control Target, Focus;
		internal static Vector2 Click_Point;
		internal static string Typed;
		static GameObject Tapped;

		// An empty scene and engine, as at the game's start.
		public static void Reset () {
			foreach (GameObject Go in Scene) {
				Go.Destroyed = true;
			}
			Scene.Clear ();
			Controls.Clear ();
			Log.Clear ();
			To_Destroy.Clear ();
			Target = Focus = null;
			Typed = null;
			Tapped = null;
			Screen.SetResolution (1280, 720, false);
			AudioListener.volume = 1f;
		}

		// An object that is not in the scene, to instantiate (a prefab).
		public static GameObject Prefab (string name) {
			return new GameObject (name, null, false);
		}

		public static GameObject Child (GameObject parent, string name) {
			return new GameObject (name, parent.transform, Scene.Contains (parent));
		}

		public static void Frame () {
			GameObject[] Objects = Scene.ToArray ();
			List<Behaviour> New = new List<Behaviour> ();
			foreach (GameObject Go in Objects) {
				foreach (Behaviour b in Behaviours (Go, false)) {
					Defaults (b);
					New.Add (b);
				}
			}
			foreach (Behaviour b in New) {
				b.Started = true;
				Run (b, "Start");
			}
			if (Tapped != null) {
				foreach (Behaviour b in Behaviours (Tapped, true)) {
					Run (b, "OnMouseDown");
				}
			}
			foreach (GameObject Go in Objects) {
				foreach (Behaviour b in Behaviours (Go, true)) {
					Run (b, "Update");
				}
			}
			if (Target != null || Typed != null) {
				Draw (true);
			}
			Draw (false);
			Controls = GUI.Drawn;
			Target = null;
			Typed = null;
			Tapped = null;
			Input.Key_Down = KeyCode.None;
			Input.Touches = new Touch[0];
			foreach (GameObject Go in To_Destroy) {
				Remove (Go);
			}
			To_Destroy.Clear ();
		}

		static void Draw (bool event_Pass) {
			GUI.Begin (event_Pass);
			foreach (GameObject Go in Scene.ToArray ()) {
				foreach (Behaviour b in Behaviours (Go, true)) {
					GUI.Begin_Script ();
					Run (b, "OnGUI");
				}
			}
			GUI.End ();
		}

		// The enabled behaviours of an active scene object, started or not yet started.
		static List<Behaviour> Behaviours (GameObject go, bool started) {
			List<Behaviour> List = new List<Behaviour> ();
			if (!go.Destroyed && go.activeInHierarchy) {
				foreach (Component c in go.Components.ToArray ()) {
					Behaviour b = c as Behaviour;
					if (b != null && b.enabled && b.Started == started) {
						List.Add (b);
					}
				}
			}
			return List;
		}

		static void Remove (GameObject go) {
			go.Destroyed = true;
			Scene.Remove (go);
			foreach (Transform Child in go.transform.Children) {
				Remove (Child.gameObject);
			}
		}

		// An exception is printed, as Unity's console prints it, and the frame goes on.
		static void Run (Behaviour b, string method) {
			Action Call = b.Call (method);
			if (Call == null) {
				return;
			}
			try {
				Call ();
			}
			catch (Exception e) {
				MethodBase Where = new System.Diagnostics.StackTrace (e).GetFrame (0)?.GetMethod ();
				Log.Add (e.GetType ().Name + ": " + e.Message + (Where == null ? "" : "\n  " + Where.DeclaringType.Name + "." + Where.Name + " ()"));
			}
		}

		// What the Inspector's serializer gives a script: no null strings, styles or arrays.
		static void Defaults (Behaviour b) {
			foreach (FieldInfo f in b.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				object Value = f.GetValue (b);
				if (Value == null && f.FieldType == typeof (string)) {
					f.SetValue (b, "");
				}
				else if (Value == null && f.FieldType == typeof (GUIStyle)) {
					f.SetValue (b, new GUIStyle { name = f.Name });
				}
				else if (Value == null && f.FieldType.IsArray) {
					f.SetValue (b, Array.CreateInstance (f.FieldType.GetElementType (), 0));
				}
				else if (Value is string[] || Value is GUIStyle[]) {
					Array Items = (Array)Value;
					for (int i = 0; i < Items.Length; i++) {
						if (Items.GetValue (i) == null) {
							Items.SetValue (Value is string[] ? (object)"" : new GUIStyle { name = f.Name + "[" + i + "]" }, i);
						}
					}
				}
			}
		}

		// The topmost clickable control at a point in the last frame: lower depth above higher,
		// windows above plain controls, later-drawn above earlier. A window's own background takes the click.
		public static GUI_Control Control_At (Vector2 point) {
			GUI_Control Top = null;
			foreach (GUI_Control c in Controls) {
				if (c.Clickable && c.Rect.Contains (point) && c.Clip.Contains (point) && (Top == null || Above (c, Top))) {
					Top = c;
				}
			}
			return Top == null || Top.Kind == "Window" ? null : Top;
		}

		static bool Above (GUI_Control a, GUI_Control b) {
			if (a.Depth != b.Depth) {
				return a.Depth < b.Depth;
			}
			if (a.Layer != b.Layer) {
				return a.Layer > b.Layer;
			}
			return a.Order > b.Order;
		}

		// A click, delivered in the next frame to the control under it. False when there is none.
		public static bool Click (float x, float y) {
			Click_Point = new Vector2 (x, y);
			Target = Control_At (Click_Point);
			bool Found = Target != null;
			Frame ();
			return Found;
		}

		public static void Type (string text) {
			Typed = text;
			Frame ();
		}

		public static void Key (KeyCode key) {
			Input.Key_Down = key;
			Frame ();
		}

		public static void Drag (float dx, float dy) {
			Input.Touches = new Touch[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (dx, dy) } };
			Frame ();
		}

		// OnMouseDown on the first active scene object of that name. False when there is none.
		public static bool Tap (string name) {
			Tapped = Scene.Find (g => g.name == name && g.activeInHierarchy);
			bool Found = Tapped != null;
			Frame ();
			return Found;
		}

		public static void Wait (float seconds) {
			int Frames = Math.Max (1, (int)Math.Round (seconds / Time.deltaTime));
			for (int i = 0; i < Frames; i++) {
				Frame ();
			}
		}
	}
}
