using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

// The start: builds the scene (Scene_Builder) and plays the game from typed commands, one a line.
// Nothing is drawn: `show` prints what the GUI drew in the last frame and what is in the scene.
public static class Player {
	const string Usage = "commands: show, click X Y, click TEXT, type TEXT, key NAME, drag DX DY, tap NAME, wait SECONDS, quit\n";

	public static void Main (string[] args) {
		// The default data folder sits under the user's profile. `--data PATH` replaces it, and a
		// trailing `--data` with no path after it is ignored.
		string Data = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".config", "unity3d", "CyleDex", "Distant Stars");
		int At = Array.IndexOf (args, "--data");
		if (At >= 0 && At + 1 < args.Length) {
			Data = args [At + 1];
		}
		Console.Write (Start (Data));
		string Line;
		// Input ends at end of stream or at a line that is just `quit`, with surrounding spaces
		// allowed.
		while ((Line = Console.ReadLine ()) != null && Line.Trim () != "quit") {
			Console.Write (Command (Line));
		}
	}

	// Builds the scene on a data folder and runs its first frame; returns what it printed.
	public static string Start (string Data) {
		Directory.CreateDirectory (Data);
		Scene_Builder.Build (Data);
		Engine.Frame ();
		return Console_Lines ();
	}

	// Runs one command, two frames for an input and as many as the time for `wait`, and returns what it prints.
	public static string Command (string Line) {
		// Only the first space splits, so the TEXT of click, type and tap may itself hold spaces.
		string[] Words = Line.Trim ().Split (' ', 2);
		string Rest = Words.Length > 1 ? Words [1].Trim () : "";
		// This is parsed for every command. It is null unless Rest is exactly two
		// invariant-culture numbers, e.g. "12.5 40".
		float[] Numbers = Two_Numbers (Rest);
		string Said = "";
		KeyCode Key;
		float Seconds;
		if (Words [0] == "show") {
			Said = Show ();
		}
		else if (Words [0] == "click") {
			Said = Click (Rest, Numbers);
		}
		else if (Words [0] == "type") {
			Engine.Type (Rest);
		}
		else if (Words [0] == "key" && Enum.TryParse (Rest, out Key)) {
			Engine.Key (Key);
		}
		else if (Words [0] == "drag" && Numbers != null) {
			Engine.Drag (Numbers [0], Numbers [1]);
		}
		else if (Words [0] == "tap") {
			Said = Engine.Tap (Rest) ? "" : "nothing named " + Rest + "\n";
		}
		else if (Words [0] == "wait" && float.TryParse (Rest, NumberStyles.Float, CultureInfo.InvariantCulture, out Seconds)) {
			Engine.Wait (Seconds);
		}
		else if (Words [0] != "") {
			Said = Usage;
		}
		// The settling frame follows these five commands whatever their result, including a click
		// or tap that found nothing.
		if (Words [0] == "click" || Words [0] == "type" || Words [0] == "key" || Words [0] == "drag" || Words [0] == "tap") {
			Engine.Frame ();	// and one more frame, in which the screen settles as it would before a person's next move
		}
		return Said + Console_Lines ();
	}

	static float[] Two_Numbers (string Text) {
		string[] Parts = Text.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		if (Parts.Length == 2 && float.TryParse (Parts [0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse (Parts [1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
			return new float[] { x, y };
		}
		return null;
	}

	// A click at a point, or at the centre of the visible part of the control in view in the last frame whose text or style is TEXT.
	static string Click (string Text, float[] Point) {
		if (Point == null) {
			// The first match in draw order wins. Newlines in a control's text are compared as the
			// two characters \n, so multi-line text can be given on one line.
			GUI_Control Found = Engine.Controls.Find (c => c.Clickable && c.Kind != "Window" && (c.Text.Replace ("\n", "\\n") == Text || c.Style == Text) && c.In_View);
			if (Found == null) {
				Engine.Frame ();
				return "nothing to click: " + Text + "\n";
			}
			Rect Seen = GUI_Control.Overlap (Found.Rect, Found.Clip);
			// The centre is floored to whole pixels: a visible rect at x 10 and 25 wide gives x
			// 22.
			Point = new float[] { (float)Math.Floor (Seen.x + Seen.width / 2), (float)Math.Floor (Seen.y + Seen.height / 2) };
		}
		return Engine.Click (Point [0], Point [1]) ? "" : "nothing to click at " + Point [0] + " " + Point [1] + "\n";
	}

	static string Show () {
		string Text = "";
		foreach (GUI_Control c in Engine.Controls) {
			Text += c + "\n";
		}
		Text += "-- scene\n";
		foreach (GameObject Go in Engine.Scene) {
			if (Go.activeInHierarchy) {
				SpriteRenderer Sprite_Renderer = Go.renderer as SpriteRenderer;
				Text += Go.name + " " + Go.tag + " " + Go.transform.position;
				Text += Sprite_Renderer == null || Sprite_Renderer.sprite == null ? "" : " " + Sprite_Renderer.sprite.name;
				Text += Go.renderer != null && !Go.renderer.enabled ? " (hidden)\n" : "\n";
			}
		}
		return Text;
	}

	// The console since the last command: each line once, with its count when repeated.
	static string Console_Lines () {
		Dictionary<string, int> Counts = new Dictionary<string, int> ();
		List<string> Lines = new List<string> ();
		foreach (string Line in Engine.Log) {
			// First-seen order is kept and the dictionary only counts. A log of A, B, A prints "A
			// (x2)" then "B".
			if (!Counts.ContainsKey (Line)) {
				Counts [Line] = 0;
				Lines.Add (Line);
			}
			Counts [Line]++;
		}
		// Clearing here means each call reports only the lines logged since the previous call.
		Engine.Log.Clear ();
		string Text = "";
		foreach (string Line in Lines) {
			Text += Line + (Counts [Line] > 1 ? " (x" + Counts [Line] + ")" : "") + "\n";
		}
		return Text;
	}
}
