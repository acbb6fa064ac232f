using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state: one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A game started through player/'s scene on a new data folder, played by the player's commands.
public class Game {
	public string Data = Path.Combine (Path.GetTempPath (), "distant-stars-" + Guid.NewGuid ().ToString ("N"), "Distant Stars");
	public string Printed;

	public Game () {
		UnityEngine.Random.InitState (7);
		Printed = Player.Start (Data);
	}

	public Game Do (params string[] Commands) {
		foreach (string Command in Commands) {
			Printed += Player.Command (Command);
		}
		return this;
	}

	// The texts and styles the GUI drew in the last frame, one a line.
	public string Screen_Text () {
		return Player.Command ("show").Split ("-- scene") [0];
	}

	public T Script<T> () {
		return Camera.main.GetComponent<T> ();
	}

	// A new profile of that name, at the main menu.
	public static Game With_Profile (string Name) {
		return new Game ().Do ("click ENGLISH", "click GUI_Profile_Ram", "type " + Name, "click CREATE PROFILE");
	}
}
