// Stand-in for the Unity engine: the immediate-mode GUI. Nothing is drawn: each control is recorded
// (kind, text, style, texture, screen rect), and a click found in the last frame's record is handed
// to the matching control in the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class RectOffset {
		public int left, right;
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState ();
		public int fontSize;
		public RectOffset padding = new RectOffset ();
	}

	// One control that the GUI drew in a frame.
	public class GUI_Control {
		public string Kind, Text, Style, Texture;
		public Rect Rect, Clip;
		public int Depth, Window = -1, Layer, Order;

		public bool Clickable {
			get { return Kind == "Button" || Kind == "TextField" || Kind == "Slider" || Kind == "Window"; }
		}

		// The same control in the next frame: drawn in the same place in the sequence (a click), or at the same rect (the focus).
		public bool Same (GUI_Control other, bool by_Rect) {
			return Kind == other.Kind && Style == other.Style && (by_Rect ? Rect.ToString () == other.Rect.ToString () : Order == other.Order);
		}

		// Some part of it lies in its clip: it is seen and can be clicked.
		public bool In_View {
			get {
				Rect Seen = Overlap (Rect, Clip);
				return Seen.width > 0 && Seen.height > 0;
			}
		}

		// The part of a rect that lies in another (empty when none does).
		public static Rect Overlap (Rect a, Rect b) {
			float Left = Math.Max (a.x, b.x), Top = Math.Max (a.y, b.y);
			return new Rect (Left, Top, Math.Max (0, Math.Min (a.x + a.width, b.x + b.width) - Left), Math.Max (0, Math.Min (a.y + a.height, b.y + b.height) - Top));
		}

		public override string ToString () {
			string Line = Kind + " \"" + Text.Replace ("\n", "\\n") + "\" " + Style;
			return Line + (Texture == null ? "" : " [" + Texture + "]") + " " + Rect + (In_View ? "" : " (out of view)");
		}
	}

	public static class GUI {
		public static int depth;
		public delegate void WindowFunction (int id);

		internal static List<GUI_Control> Drawn = new List<GUI_Control> ();
		internal static List<int> Windows = new List<int> ();
		internal static bool Event_Pass;
		static Vector2 Offset;
		static Rect Clip;
		static int In_Window;
		static Stack<object[]> Views = new Stack<object[]> ();

		internal static void Begin (bool event_Pass) {
			Event_Pass = event_Pass;
			Drawn = new List<GUI_Control> ();
			Windows = new List<int> ();
		}

		// Before each script's OnGUI: no window, no scroll view, depth 0.
		internal static void Begin_Script () {
			depth = 0;
			Offset = new Vector2 (0, 0);
			Clip = new Rect (0, 0, Screen.width, Screen.height);
			In_Window = -1;
			Views.Clear ();
		}

		// Windows above plain controls, later-drawn or brought to front above earlier ones.
		internal static void End () {
			foreach (GUI_Control c in Drawn) {
				c.Layer = c.Window < 0 ? 0 : 1 + Windows.IndexOf (c.Window);
			}
		}

		static GUI_Control Record (string kind, Rect position, string text, GUIStyle style, Texture texture) {
			GUI_Control c = new GUI_Control ();
			c.Kind = kind;
			c.Text = text ?? "";
			c.Style = style == null ? "" : style.name;
			c.Texture = texture != null ? texture.name : (style != null && style.normal.background != null ? style.normal.background.name : null);
			c.Rect = new Rect (position.x + Offset.x, position.y + Offset.y, position.width, position.height);
			c.Clip = Clip;
			c.Depth = depth;
			c.Window = In_Window;
			c.Order = Drawn.Count;
			Drawn.Add (c);
			return c;
		}

		// True once, in the event pass, for the control that the pending click is for.
		static bool Hit (GUI_Control c) {
			if (!Event_Pass || Engine.Target == null || !Engine.Target.Same (c, false)) {
				return false;
			}
			Engine.Target = null;
			return true;
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Hit (Record ("Button", position, text, style, null));
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Record ("Label", position, text, style, null);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Record ("Texture", position, "", null, image);
		}

		public static string TextField (Rect position, string text, int maxLength, GUIStyle style) {
			GUI_Control c = Record ("TextField", position, text, style, null);
			if (Hit (c)) {
				Engine.Focus = c;
			}
			if (Event_Pass && Engine.Typed != null && Engine.Focus != null && Engine.Focus.Same (c, true)) {
				text = text + Engine.Typed;
				text = text.Length > maxLength ? text.Substring (0, maxLength) : text;
				Engine.Typed = null;
			}
			return text;
		}

		// Takes the value under the click.
		public static float HorizontalSlider (Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) {
			GUI_Control c = Record ("Slider", position, value.ToString (), slider, null);
			if (Hit (c)) {
				float t = Math.Clamp ((Engine.Click_Point.x - c.Rect.x) / c.Rect.width, 0f, 1f);
				value = leftValue + t * (rightValue - leftValue);
			}
			return value;
		}

		// Calls the window's function at once, its controls offset by the window's rect.
		public static Rect Window (int id, Rect clientRect, WindowFunction func, string text, GUIStyle style) {
			// Calls func at once, inside the caller's OnGUI, unlike Unity, which calls window
			// functions only after every OnGUI of the frame. So here a window's controls are
			// recorded before any control drawn after the window.
			int Outer = In_Window;
			In_Window = id;
			if (!Windows.Contains (id)) {
				Windows.Add (id);
			}
			Record ("Window", clientRect, text, style, null);
			Begin_View (clientRect, new Vector2 (0, 0));
			func (id);
			EndScrollView ();
			In_Window = Outer;
			return clientRect;
		}

		public static void BringWindowToFront (int windowID) {
			Windows.Remove (windowID);
			Windows.Add (windowID);
		}

		// The content is offset by the view and the scroll position (kept within the content) and clipped to the view.
		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect) {
			scrollPosition.x = Math.Max (0, Math.Min (scrollPosition.x, viewRect.width - position.width));
			scrollPosition.y = Math.Max (0, Math.Min (scrollPosition.y, viewRect.height - position.height));
			Record ("ScrollView", position, "", null, null);
			Begin_View (new Rect (position.x + Offset.x, position.y + Offset.y, position.width, position.height), scrollPosition);
			return scrollPosition;
		}

		static void Begin_View (Rect view, Vector2 scroll) {
			Views.Push (new object[] { Offset, Clip });
			Offset = new Vector2 (view.x - scroll.x, view.y - scroll.y);
			Clip = GUI_Control.Overlap (Clip, view);
		}

		public static void EndScrollView () {
			object[] Outer = Views.Pop ();
			Offset = (Vector2)Outer [0];
			Clip = (Rect)Outer [1];
		}
	}
}
