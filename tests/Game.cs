using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state: one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A game started through player/'s scene on a new data folder, played by the player's commands.
public class Game {
	/// <summary>
	/// A data folder of its own for each game keeps the tests' profiles apart.
	/// </summary>
	public string Data = Path.Combine (Path.GetTempPath (), "distant-stars-" + Guid.NewGuid ().ToString ("N"), "Distant Stars");
	public string Printed;

	public Game () {
		// A fixed seed makes waves and energy fall the same on every run.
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
		// "show" gives the GUI lines first and the scene's objects after "-- scene"; only the GUI
		// part is kept.
		return Player.Command ("show").Split ("-- scene") [0];
	}

	public bool Shows (string Text) {
		return Screen_Text ().Contains (Text);
	}

	public string Saved (string Name) {
		return File.ReadAllText (Data + "\\" + Name);
	}

	/// <summary>
	/// All the game's scripts sit on the main camera.
	/// </summary>
	public T Script<T> () {
		return Camera.main.GetComponent<T> ();
	}

	// Plays a battle as a player would, for at most that long, keeping that much energy: takes the energy;
	// sends the rescue capsule of cell 0 while hostages are missing; and builds the last cell's ship in the
	// row of each enemy that no ship of ours faces yet, on the leftmost free field (for the enemy's main
	// ship, in reach of it, at x = 0).
	public Game Fight (float Seconds, int Keep = 0) {
		Main_GUI Main = Script<Main_GUI> ();
		Level_Main Level = Script<Level_Main> ();
		int Last = Script<Ship_Choise_Script> ().Cells_Total - 1;
		// Half-second steps, stopping as soon as the fight ends.
		for (float Time = 0; Time < Seconds && Script<Main_Menu> ().Fight_Active; Time += 0.5f) {
			Do ("tap Energy(Clone)");
			// Type 50 in cell 0 is the rescue capsule; only one flies at a time.
			if (Main.Ship_Type [0] == 50 && Level.Hostages_Total < Level.Hostages_To_Get && !Array.Exists (GameObject.FindGameObjectsWithTag ("Ship"), s => s.GetComponent<Ship_parameters> ().Rescue_Ship)) {
				Build (0, Array.FindIndex (Main.Button_Active, b => !b), Keep);
			}
			foreach (GameObject Enemy in GameObject.FindGameObjectsWithTag ("Enemy")) {
				Vector3 At = Enemy.transform.position;
				bool Boss = Enemy.GetComponent<Enemy_parameters> ().Boss;
				// The row comes from the height: y 20 gives row 0, y 0 gives row 2, and y -20
				// gives row 4.
				int Row = Boss ? 2 : (int)(20 - At.y) / 10;
				// Field = column × 5 + row over 7 columns; -1 when the row is full. The main
				// ship's field is 3 × 5 + 2 = 17.
				int Column = Boss ? 3 : Array.FindIndex (new int[7], c => !Main.Button_Active [c * 5 + Row]);
				// A ship faces an enemy when it stands in the enemy's row, left of it and at x -3
				// or more. For the main ship, any ship from x 0 up to it counts.
				bool Faced = Array.Exists (GameObject.FindGameObjectsWithTag ("Ship"), s => (Boss || s.transform.position.y == At.y) && s.transform.position.x <= At.x && s.transform.position.x >= (Boss ? 0 : -3));
				if (!Faced && Column >= 0) {
					Build (Last, Column * 5 + Row, Keep);
				}
			}
			Do ("wait 0.5");
		}
		return this;
	}

	// The ship of that cell, built on that field when the energy is there.
	public void Build (int Cell, int Field, int Keep) {
		Main_GUI Main = Script<Main_GUI> ();
		// Keep is an energy reserve left unspent; a taken field is skipped.
		if (Main.Energy - Keep >= Main.Ship [Main.Ship_Type [Cell]].GetComponent<Ship_parameters> ().Energy_To_Build && !Main.Button_Active [Field]) {
			// The cell is clicked only when its ship is not already the one chosen.
			if (!Main.Ready_To_Build || Main.Ship_Want_To_Create != Main.Ship_Type [Cell]) {
				// The +10 puts the click inside the cell's button, not on its corner.
				Do ("click " + (Main.Button_To_Build [Cell].x + 10) + " " + (Main.Button_To_Build [Cell].y + 10));
			}
			Do ("tap Field " + Field);
		}
	}

	// A saved profile at that level with that many alien points, the game started again on it: at the main menu.
	public static Game At_Level (int Level, int Alien_Points = 0) {
		Game Game = With_Profile ("Ace");
		string File_Name = Game.Data + "\\Ace";
		string[] Lines = File.ReadAllLines (File_Name);
		Lines [0] = Level.ToString ();
		Lines [88] = Alien_Points.ToString ();
		File.WriteAllLines (File_Name, Lines);
		Game.Printed += Player.Start (Game.Data);
		return Game;
	}

	// From the level screen, through Suzie's lines, to the battle, with the newest ship in every free cell.
	public Game Start_Battle () {
		Do ("click PREPAIRE TO BATTLE");
		while (Script<Dialog_Window> ().Dialog_Bool) {
			Do ("click Dialog_Text");
		}
		// The newest ship goes into each free cell until START shows, which needs every cell
		// filled.
		while (!Engine.Controls.Exists (c => c.Text == "START")) {
			Do ("click GUI_Ship_To_Choose[" + (Script<Ship_Choise_Script> ().Ships_Total - 1) + "]");
		}
		return Do ("click START");
	}

	// A battle of that level, begun, with no more waves: for the rules of its ships and shots.
	public static Game Quiet_Battle (int Level) {
		Game Game = At_Level (Level).Do ("click FLY TO DISTANT STARS").Start_Battle ();
		// With Level_Begin off, no more waves come.
		Game.Script<Level_Main> ().Level_Begin = false;
		return Game;
	}

	// An enemy of that type standing on that field, as Level_Main.Create_Enemys_Ship puts it there.
	public Enemy_parameters Enemy (int Type, int Field) {
		Level_Main Level = Script<Level_Main> ();
		GameObject Ship = UnityEngine.Object.Instantiate (Level.Enemy [Type]) as GameObject;
		Ship.transform.position = Script<Main_GUI> ().Buttons_Active [Field].transform.position;
		Enemy_parameters Enemy = Ship.GetComponent<Enemy_parameters> ();
		Enemy.Ship_Start_Position = Ship.transform.position;
		Enemy.Field = Field;
		// Enemies take fields on Level_Main's grid, ours on Main_GUI's.
		Level.Button_Active [Field] = true;
		return Enemy;
	}

	// A ship of that type built on that field through its cell and Press_Button, with the energy for it; it flies there.
	public Ship_parameters Ship (int Type, int Field) {
		Main_GUI Main = Script<Main_GUI> ();
		Main.Ship_Type [0] = Type;
		Main.Energy = 100;
		// -1 clears any ship already chosen, so the click on cell 0 picks the new type.
		Main.Ship_Want_To_Create = -1;
		// x 550 is cell 0; 6 s lets the ship fly to its field.
		Do ("wait 0", "click 550 650", "tap Field " + Field, "wait 6");
		// A main ship may stand on the same field, so it is left out.
		return Array.Find (GameObject.FindGameObjectsWithTag ("Ship"), s => s.GetComponent<Ship_parameters> ().Field == Field && !s.GetComponent<Ship_parameters> ().Boss).GetComponent<Ship_parameters> ();
	}

	// A level 2 battle ended with 11 enemies killed and that much energy, some fields taken, and its window's 7 s gone.
	public static Game Ended_Battle (int Energy, int Alien_Points) {
		Game Game = At_Level (2, Alien_Points).Do ("click FLY TO DISTANT STARS").Start_Battle ().Do ("wait 12");
		Game.Script<Main_GUI> ().Energy = Energy;
		Game.Script<Level_Main> ().Enemies_Killed = 11;
		// A taken field on each grid lets the reset be seen clearing both.
		Game.Script<Main_GUI> ().Button_Active [7] = true;
		Game.Script<Level_Main> ().Button_Active [9] = true;
		return Game.Do ("wait 7.5");
	}

	// The battle cleared and the level's counters and cells reset, as the victory and defeat windows leave them.
	public void Assert_Level_Reset () {
		Level_Main Level = Script<Level_Main> ();
		Main_GUI Main = Script<Main_GUI> ();
		// The elements are compared boxed, so Time_Alive must be 0f: a boxed 0 int never equals a
		// boxed 0 float.
		Assert.Equal (new object[] { 0, 0, 0, 0, 0, 0f }, new object[] { Level.step, Level.Enemies_Killed, Level.main_ship, Level.boss, Level.Hostages_Total, Level.Time_Alive });
		Assert.DoesNotContain (true, Main.Button_Active);
		Assert.DoesNotContain (true, Level.Button_Active);
		Assert.Equal (new int[] { 48, 48, 48, 48, 48, 48, 48, 48 }, Main.Ship_Type);
		Assert.Equal (5, Main.Energy);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Ship"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Energy"));
	}

	// A new profile of that name, at the main menu.
	public static Game With_Profile (string Name) {
		return new Game ().Do ("click ENGLISH", "click GUI_Profile_Ram", "type " + Name, "click CREATE PROFILE");
	}
}
