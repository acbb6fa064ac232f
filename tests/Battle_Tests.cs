/*
 * Each test drives the game through the player's typed commands (Game.Do) or sets script fields
 * directly. It then checks one of three things: the screen text, the scene listing that `show`
 * prints, or the fields of Level_Main, Main_GUI, Ship_parameters and Enemy_parameters. Time passes
 * only through `wait`, which the engine turns into whole frames of Time.deltaTime, so timing
 * checks bracket an event between a wait just short of it and one just past it. Gone objects are
 * checked with == null, which the stub's Object operator makes true once the engine has removed
 * them at the end of a frame.
 */
using System;
using UnityEngine;
using Xunit;

// The battle: building, energy, shots, specials and each level's goal
// (Level_Main, Main_GUI, Press_Button, Ship_parameters, Enemy_parameters, Energy_Script, Interface_script, the shots).
public class Battle_Tests {
	[Theory]
	[InlineData (1, "ENEMYS HELTH:15\\nENEMIES: 0/6\"")]
	[InlineData (2, "ENEMYS HELTH:30\\nENEMIES: 0/11\\nENERGY TO GET: 5/20\"")]
	[InlineData (3, "ENEMYS HELTH:45\\nENEMIES: 0/16\\nHOSTAGES: 0/2\"")]
	[InlineData (4, "ENEMYS HELTH:420\"")]
	[InlineData (5, "ENEMYS HELTH:75\\nSTAY ALIVE: 0/100\"")]
	public void The_Top_Bar_Shows_Both_Main_Ships_And_The_Level_Goal (int Level, string Goal) {
		// The expected strings hold "\\n" because GUI_Control.ToString writes newlines that way.
		// Each goal ends with the label's closing quote, so a goal with an extra line after it
		// would not match.
		string Screen = Game.At_Level (Level).Do ("click FLY TO DISTANT STARS").Start_Battle ().Screen_Text ();
		Assert.Contains ("\" HEALTH: 50\\n ENERGY: 5\" Players_HUD", Screen);
		Assert.Contains ("Button \"MENU\"", Screen);
		Assert.Contains (Goal, Screen);
	}

	[Fact]
	public void A_Ship_Is_Built_On_A_Free_Field_For_Its_Energy () {
		Game Game = Game.At_Level (1).Do ("click FLY TO DISTANT STARS").Start_Battle ();
		// "(hidden)" is what `show` adds for a disabled renderer; choosing the ship card at 550
		// 650 is what makes the field's renderer show.
		Assert.Contains ("Field 12 Untagged (-1, 0, -2) Field (hidden)", Player.Command ("show"));
		Game.Do ("click 550 650");
		Assert.Contains ("Field 12 Untagged (-1, 0, -2) Field\n", Player.Command ("show"));
		Game.Do ("tap Field 12");
		Assert.Contains ("ENERGY: 0", Game.Screen_Text ());
		Assert.Contains ("Button \"\" GUI_Ship_Type[35]", Game.Screen_Text ());
		// The new ship starts away from its field at x -6.9…, and after five seconds it sits at
		// the field's own position, (-1, 0, -2).
		Assert.Contains ("Ship 0(Clone) Ship (-6.9", Player.Command ("show"));
		Game.Do ("wait 5");
		Assert.Contains ("Ship 0(Clone) Ship (-1, 0, -2)", Player.Command ("show"));
	}

	[Fact]
	public void Building_Needs_A_Chosen_Ship_A_Free_Field_And_The_Energy () {
		Game Game = Game.Quiet_Battle (1);
		Main_GUI Main = Game.Script<Main_GUI> ();
		Func<int> Ships = () => GameObject.FindGameObjectsWithTag ("Ship").Length;
		int Before = Ships ();
		// With no ship chosen, tapping a free field builds nothing; with a ship chosen but only 4
		// energy, it still builds nothing.
		Game.Do ("tap Field 12");
		Assert.Equal (Before, Ships ());
		Main.Energy = 4;
		Game.Do ("click 550 650", "tap Field 12");
		Assert.Equal (Before, Ships ());
		Main.Energy = 10;
		Game.Do ("tap Field 12", "click 550 650", "tap Field 12");
		Assert.Equal (Before + 1, Ships ());
		// The ship cost 5: 10 - 5 = 5 is left, and field 12 is now marked taken.
		Assert.Equal (5, Main.Energy);
		Assert.True (Main.Button_Active [12]);
		Main.Ship_Type [0] = 21;
		// `wait 0` still runs one frame, since Wait takes the larger of 1 and the rounded number
		// of frames.
		Game.Do ("wait 0", "click 550 650", "tap Field 13");
		Assert.Equal (Before + 1, Ships ());
		Game.Ship (50, 13);
		Assert.False (Main.Button_Active [13]);
	}

	[Fact]
	public void Energy_Comes_Every_15_Seconds_And_Is_Taken_Or_Lost () {
		// The first energy block comes between 14.9 and 15.1 seconds, at x -5, worth 5.
		Game Game = Game.Quiet_Battle (1).Do ("wait 14.9");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Energy"));
		Game.Do ("wait 0.2");
		GameObject Block = GameObject.FindGameObjectsWithTag ("Energy") [0];
		Assert.Equal (5, Block.GetComponent<Energy_Script> ().Energy_To_Give);
		Assert.Equal (-5, Block.transform.position.x);
		Game.Do ("tap Energy(Clone)", "wait 0.5");
		Assert.Contains ("ENERGY: 10", Game.Screen_Text ());
		Assert.True (Block == null);
		Game.Do ("wait 14.5");
		Block = GameObject.FindGameObjectsWithTag ("Energy") [0];
		// A block nobody taps lasts between 9.7 and 10 seconds, and the energy stays at 10 when it
		// goes.
		Game.Do ("wait 9.7");
		Assert.True (Block != null);
		Game.Do ("wait 0.3");
		Assert.True (Block == null);
		Assert.Contains ("ENERGY: 10", Game.Screen_Text ());
	}

	[Fact]
	public void Ships_Fire_At_The_Enemy_In_Their_Row_Which_Breaks_Explodes_And_Drops_Energy () {
		Game Game = Game.Quiet_Battle (1);
		Ship_parameters Ship = Game.Ship (1, 13);
		Enemy_parameters Enemy = Game.Enemy (0, 23);
		Game.Do ("wait 0.02");
		Assert.Equal ("Alien Fighter 0", Enemy.GetComponent<SpriteRenderer> ().sprite.name);
		Game.Do ("wait 0.5");
		// One shot took the enemy from 10 to 5 and switched it to its damaged sprite; the ship in
		// the same row was hit down to 18.
		Assert.Equal (5, Enemy.Health);
		Assert.Equal ("Alien Fighter 2", Enemy.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (18, Ship.Health);
		// Up to 150 waits of 0.02 seconds (3 seconds in all), stopping as soon as the enemy is
		// gone.
		for (int i = 0; i < 150 && Enemy != null; i++) {
			Game.Do ("wait 0.02");
		}
		Assert.True (Enemy == null);
		Assert.False (Game.Script<Level_Main> ().Button_Active [23]);
		Assert.Equal (1, Game.Script<Level_Main> ().Enemies_Killed);
		// The explosion is put at the enemy's place at z -2, and the dropped energy is put one
		// step nearer at z -3.
		Assert.Contains ("Explosion(Clone) Explosion (1, -10, -2)", Player.Command ("show"));
		Assert.Contains ("Energy(Clone) Energy (1, -10, -3)", Player.Command ("show"));
		Game.Do ("wait 0.5");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Explosion"));
	}

	[Fact]
	public void A_Destroyed_Ship_Frees_Its_Field () {
		Game Game = Game.Quiet_Battle (1);
		Ship_parameters Ship = Game.Ship (0, 13);
		// Raising this enemy's attack to 10 kills the ship within five seconds, and its field is
		// free to build on again.
		Game.Enemy (0, 33).Attack = 10;
		Game.Do ("wait 5");
		Assert.True (Ship == null);
		Assert.False (Game.Script<Main_GUI> ().Button_Active [13]);
	}

	[Fact]
	public void A_Shield_Card_Shields_A_Tapped_Ship_For_Its_Energy () {
		Game Game = Game.At_Level (1, 2).Do ("click FLY TO DISTANT STARS", "click GUI_Upgrade_Button", "click GUI_Button[1]", "click UPGRADE", "click GUI_Button[21]", "click UPGRADE", "click GUI_Back_Button");
		Game.Do ("click PREPAIRE TO BATTLE", "click Dialog_Text", "click Dialog_Text", "click Dialog_Text", "click Dialog_Text", "click Dialog_Text", "click Dialog_Text");
		Game.Do ("click GUI_Ship_To_Choose[0]", "click GUI_Ship_To_Choose[2]", "click START", "click 550 650", "tap Field 12", "wait 5");
		Main_GUI Main = Game.Script<Main_GUI> ();
		Main.Energy = 5;
		// After the shield card (the second slot, at 650 650) is chosen, tapping the built ship
		// spends all 5 energy on it.
		Game.Do ("wait 0", "click 650 650", "tap Ship 0(Clone)");
		Ship_parameters Ship = Array.Find (GameObject.FindGameObjectsWithTag ("Ship"), s => s.name == "Ship 0(Clone)").GetComponent<Ship_parameters> ();
		Assert.True (Ship.Shield);
		Assert.Equal (15, Ship.Health);
		Assert.Equal (0, Main.Energy);
		Assert.Contains ("Shield Untagged (-1, 0, -2) Shield 0", Player.Command ("show"));
	}

	[Theory]
	[InlineData (23, 5)]
	[InlineData (25, 2)]
	public void Fields_And_Mirrors_Take_Their_Shots_Then_Go (int Type, int Shots) {
		Game Game = Game.Quiet_Battle (1);
		Ship_parameters Field = Game.Ship (Type, 12);
		Enemy_parameters Enemy = Game.Enemy (0, 22);
		// Worked for type 23: an 8-second wait gives 4 shots counted, with health still 1 and the
		// enemy untouched at 10. Calculate_Hit counts a shot instead of damage while
		// Defence_Shield or Mirror is set. The fifth shot, within 2.5 seconds more, removes the
		// field.
		Game.Do ("wait " + (Shots - 1) * 2);
		Assert.Equal (Shots - 1, Field.Shots_Got);
		Assert.Equal (1, Field.Health);
		Assert.Equal (10, Enemy.Health);
		Game.Do ("wait 2.5");
		Assert.True (Field == null);
		Assert.False (Game.Script<Main_GUI> ().Button_Active [12]);
	}

	[Theory]
	[InlineData (30, 5)]
	public void Paralysing_Ships_Stop_Their_Target_Without_Hurting_It (int Type, float Seconds) {
		Game Game = Game.Quiet_Battle (1);
		Enemy_parameters Enemy = Game.Enemy (0, 22);
		Ship_parameters Ship = Game.Ship (Type, 2);
		// The paralysis is already in place right after building, with no wait. The built ship
		// keeps its prefab's health, so the paralysing hit did no damage.
		Assert.True (Enemy.Paralized);
		Assert.Equal (Seconds, Enemy.Paralize_Time);
		Assert.Equal (10, Enemy.Health);
		Assert.Equal (Ship.GetComponent<Ship_parameters> ().Health, Game.Script<Main_GUI> ().Ship [Type].GetComponent<Ship_parameters> ().Health);
		Assert.Contains ("Paralized Untagged (1, 0, -2)", Player.Command ("show"));
		UnityEngine.Object.Destroy (Ship.gameObject);
		// Worked for 5 seconds: after the ship is destroyed, the enemy is still paralysed at 4
		// seconds and free at 5.1.
		Game.Do ("wait " + (Seconds - 1));
		Assert.True (Enemy.Paralized);
		Game.Do ("wait 1.1");
		Assert.False (Enemy.Paralized);
	}

	[Theory]
	[InlineData (31, 15)]
	public void Energy_Fields_Make_Energy_In_Battle (int Type, int Energy) {
		Game Game = Game.Quiet_Battle (1);
		Game.Ship (Type, 12);
		Game.Do ("wait 9.1");
		// Field 12 lies at x -1, so this finds the block from the energy field rather than the
		// usual one at x -5.
		GameObject Block = Array.Find (GameObject.FindGameObjectsWithTag ("Energy"), e => e.transform.position.x == -1);
		Assert.Equal (Energy, Block.GetComponent<Energy_Script> ().Energy_To_Give);
	}

	[Fact]
	public void The_Rescue_Capsule_Brings_Hostages_Home () {
		Game Game = Game.Quiet_Battle (3);
		// Level 3 offers the rescue capsule card (type 50).
		Assert.Contains ("Button \"\" GUI_Ship_Type[50]", Game.Screen_Text ());
		Ship_parameters Capsule = Game.Ship (50, 7);
		// A capsule is built already heading back with one hostage. Within six seconds it is gone
		// and the hostage counts toward the level.
		Assert.True (Capsule.Way_Back);
		Assert.Equal (1, Capsule.Hostages_On_Board);
		Game.Do ("wait 6");
		Assert.True (Capsule == null);
		Assert.Equal (1, Game.Script<Level_Main> ().Hostages_Total);
	}

	[Fact]
	public void A_Kamikaze_Flies_At_The_Main_Ship_And_Hits_It () {
		Game Game = Game.Quiet_Battle (5);
		Enemy_parameters Kamikaze = Game.Enemy (4, 0);
		// Placed in the main ship's path, this kamikaze hits it within 0.5 seconds for 10 (50 to
		// 40). It also counts as a kill.
		Kamikaze.transform.position = new Vector3 (-4, 20, -2);
		Game.Do ("wait 0.5");
		Assert.True (Kamikaze == null);
		Assert.Equal (40, Game.Script<Main_GUI> ().Main_Ship.GetComponent<Ship_parameters> ().Health);
		Assert.Equal (1, Game.Script<Level_Main> ().Enemies_Killed);
	}

	// Waves stop after five a level, but on the levels of the enemy's main ship and of staying alive.
	[Theory]
	[InlineData (1, false)]
	[InlineData (4, true)]
	[InlineData (5, true)]
	public void The_Waves_Stop_After_Five_A_Level (int Level, bool Go_On) {
		Game Game = Game.At_Level (Level).Do ("click FLY TO DISTANT STARS").Start_Battle ();
		Level_Main Main = Game.Script<Level_Main> ();
		// Worked for level 4: step starts at 19, the next wave makes it 20, and the level goes on.
		Main.step = Level * 5 - 1;
		Game.Do ("wait 7");
		Assert.Equal (Level * 5, Main.step);
		Assert.Equal (Go_On, Main.Level_Begin);
	}

	/// <summary>
	/// Level 1 is won at 6 kills but not 5. Level 2 needs 11 kills and 20 energy, and at 19 energy
	/// it is lost. Level 3 needs 2 hostages and is lost without them. Level 4 is neither won nor
	/// lost by these counts. Level 5 is won at 100 seconds alive but not 99.
	/// </summary>
	[Theory]
	[InlineData (1, 6, 5, 0, 0, true, false)]
	[InlineData (1, 5, 5, 0, 0, false, false)]
	[InlineData (2, 11, 20, 0, 0, true, false)]
	[InlineData (2, 11, 19, 0, 0, false, true)]
	[InlineData (3, 16, 5, 2, 0, true, false)]
	[InlineData (3, 16, 5, 0, 0, false, true)]
	[InlineData (4, 0, 5, 0, 0, false, false)]
	[InlineData (5, 0, 5, 0, 99, false, false)]
	[InlineData (5, 0, 5, 0, 100, true, false)]
	public void Each_Level_Type_Is_Won_Or_Lost_By_Its_Goal (int Level, int Killed, int Energy, int Hostages, float Alive, bool Victory, bool Defeat) {
		Game Game = Game.Quiet_Battle (Level);
		Level_Main Main = Game.Script<Level_Main> ();
		Main.step = 1;
		Main.Enemies_Killed = Killed;
		Game.Script<Main_GUI> ().Energy = Energy;
		Main.Hostages_Total = Hostages;
		Main.Time_Alive = Alive;
		Game.Do ("wait 0.02");
		Assert.Equal (Victory, Main.Victory_Bool);
		Assert.Equal (Defeat, Main.Defeat_Bool);
		// The fight screen closes exactly when the level is won or lost.
		Assert.Equal (Victory || Defeat, !Game.Script<Main_Menu> ().Fight_Active);
	}

	[Fact]
	public void Destroying_The_Enemy_Main_Ship_Wins_Level_4_And_Losing_The_Own_Loses () {
		Game Game = Game.Quiet_Battle (4);
		Game.Script<Level_Main> ().step = 1;
		// Only level 4 is won by the enemy main ship's health reaching 0; below, the player's own
		// main ship at 0 health loses level 1.
		Game.Script<Level_Main> ().Boss.GetComponent<Enemy_parameters> ().Health = 0;
		Game.Do ("wait 0.1");
		Assert.True (Game.Script<Level_Main> ().Victory_Bool);

		Game = Game.Quiet_Battle (1);
		Game.Script<Level_Main> ().step = 1;
		Game.Script<Main_GUI> ().Main_Ship.GetComponent<Ship_parameters> ().Health = 0;
		Game.Do ("wait 0.1");
		Assert.True (Game.Script<Level_Main> ().Defeat_Bool);
		Assert.Contains ("\"DEFEAT\\nTRY AGAIN\"", Game.Screen_Text ());
	}

	[Fact]
	public void The_Rescue_Capsule_Wins_Level_3 () {
		// Buying card 1 at level 3 before the battle is enough for the fight to rescue at least 2
		// hostages and win.
		Game Game = Game.At_Level (3, 1).Do ("click FLY TO DISTANT STARS", "click GUI_Upgrade_Button", "click GUI_Button[1]", "click UPGRADE", "click GUI_Back_Button");
		Game.Start_Battle ().Fight (200);
		Assert.True (Game.Script<Level_Main> ().Victory_Bool);
		Assert.True (Game.Script<Level_Main> ().Hostages_Total >= 2);
	}
}
