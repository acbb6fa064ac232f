/*
 * Plays the campaign as a player would: each test makes a Game on a fresh data folder and drives
 * it with click, tap, wait and key commands. It then checks the texts the GUI drew last frame, the
 * fields of scripts on the main camera, the tagged objects left in the scene and the profile file
 * on disk. Most tests begin from At_Level, which starts the game again on a profile file edited to
 * that level; the two tutorial tests begin from a new profile instead.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Suzie and the tutorial, the level screen, the battle preparation and victory
// (Main_Menu, Dialog_Window, Ship_Choise_Script, Level_Main, Main_GUI, Press_Button, Energy_Script, Victory_Script).
public class Campaign_Tests {
	[Fact]
	public void The_Tutorial_Is_Played_Through_To_The_Upgrades () {
		// A new profile starts at level 0, so flying to the stars opens Suzie's tutorial rather
		// than the level screen.
		Game Game = Game.With_Profile ("Ann").Do ("click FLY TO DISTANT STARS");
		Assert.Contains ("Good day, captain!", Game.Screen_Text ());
		// NO to Suzie's question keeps the tutorial going; YES skips it, as the next test shows.
		Game.Do ("click Dialog_Text", "click Dialog_Text", "click NO");
		Assert.Contains ("This is place, where you can form your army.", Game.Screen_Text ());
		Game.Do ("click Dialog_Text_Small", "click Dialog_Text_Small", "click Dialog_Text_Small", "click GUI_Ship_To_Choose[0]", "click START");
		Assert.Contains ("This is your first battle, captain.", Game.Screen_Text ());
		Game.Do ("click Dialog_Text_Small", "click Dialog_Text_Small", "click Dialog_Text_Small", "click Dialog_Text_Small");
		Assert.Contains ("Take it quickly!", Game.Screen_Text ());
		// Tapping Energy(Clone) takes the energy Suzie asks for, then GUI_Ship_Type[0] picks the
		// ship she next tells you to place.
		Game.Do ("tap Energy(Clone)", "click GUI_Ship_Type[0]");
		Assert.Contains ("Tap it and you ship will fly there!", Game.Screen_Text ());
		// Tapping Field 12 places the ship there, and the 10 s wait lets the tutorial battle end
		// in victory.
		Game.Do ("tap Field 12", "wait 10");
		Assert.Contains ("this is your first victory!", Game.Screen_Text ());
		Game.Do ("click Dialog_Text_Small", "wait 0.1");
		Assert.Contains ("\"VICTORY\"", Game.Screen_Text ());
		// The victory window stays about 7 s before the statistics follow.
		Game.Do ("wait 7");
		Assert.Contains ("\"TRAINING\" Statistics_right", Game.Screen_Text ());
		Game.Do ("click Dialog_Answers");
		Assert.Contains ("\"ALIEN POINTS: 0\"", Game.Screen_Text ());
		// The profile's first line holds the level, the same line At_Level writes; the tutorial
		// leaves it at 1.
		Assert.StartsWith ("1\n", Game.Saved ("Ann"));
		// The one exact Interface_script.OnGUI entry printed twice is removed first, so any other
		// exception text fails the test.
		Assert.DoesNotContain ("Exception", Game.Printed.Replace ("NullReferenceException: Object reference not set to an instance of an object.\n  Interface_script.OnGUI () (x2)\n", ""));
	}

	[Fact]
	public void Yes_Skips_The_Tutorial_To_Level_1 () {
		// At level 0, YES after Suzie's two opening lines skips the tutorial and shows the level
		// screen for level 1, Earth.
		Game Game = Game.With_Profile ("Ann").Do ("click FLY TO DISTANT STARS", "click Dialog_Text", "click Dialog_Text", "click YES");
		string Screen = Game.Screen_Text ();
		Assert.Contains ("Label \"EARTH\"", Screen);
		Assert.Contains ("\"LEVEL 1\"", Screen);
	}

	[Fact]
	public void The_Level_Screen_Leads_To_Suzie_The_Upgrades_And_The_Main_Menu () {
		Game Game = Game.At_Level (2).Do ("click FLY TO DISTANT STARS");
		Assert.Contains ("Label \"MOON\"", Game.Screen_Text ());
		Game.Do ("click GUI_Upgrade_Button");
		Assert.Contains ("\"UPGRADES\"", Game.Screen_Text ());
		// Two back clicks are needed: from the upgrades to the level screen, then from the level
		// screen to the main menu.
		Game.Do ("click GUI_Back_Button", "click GUI_Back_Button");
		Assert.Contains ("\"FLY TO DISTANT STARS\"", Game.Screen_Text ());
		Game.Do ("click FLY TO DISTANT STARS", "click PREPAIRE TO BATTLE");
		Assert.Contains ("Goal: collect energy.", Game.Screen_Text ());
		Game.Do ("click Dialog_Text", "click Dialog_Text");
		Assert.Contains ("\"YOUR SHIPS\"", Game.Screen_Text ());
	}

	[Fact]
	public void Preparation_Fills_The_Cells_And_Starts_Only_When_All_Are_Filled () {
		// At_Level (1, 1) gives one alien point, which is spent here on the upgrade at
		// GUI_Button[1] before preparing.
		Game Game = Game.At_Level (1, 1).Do ("click FLY TO DISTANT STARS", "click GUI_Upgrade_Button", "click GUI_Button[1]", "click UPGRADE", "click GUI_Back_Button");
		Game.Do ("click PREPAIRE TO BATTLE");
		while (Game.Script<Dialog_Window> ().Dialog_Bool) {
			Game.Do ("click Dialog_Text");
		}
		// 650 650 selects cell 1 and ship 1 fills it; cell 0 keeps 48, the value
		// Assert_Level_Reset expects in every cell, so START stays hidden.
		Game.Do ("click 650 650", "click GUI_Ship_To_Choose[1]");
		Assert.Equal (new int[] { 48, 1 }, Game.Script<Main_GUI> ().Ship_Type [0..2]);
		Assert.DoesNotContain ("START", Game.Screen_Text ());
		// 538 650 selects cell 0 and ship 0 fills it, giving {0, 1}.
		Game.Do ("click 538 650", "click GUI_Ship_To_Choose[0]");
		Assert.Equal (new int[] { 0, 1 }, Game.Script<Main_GUI> ().Ship_Type [0..2]);
		Game.Do ("click GUI_Back_Button");
		Assert.Contains ("\"PREPAIRE TO BATTLE\"", Game.Screen_Text ());
		Game.Start_Battle ();
		Assert.True (Game.Script<Main_Menu> ().Fight_Active);
		Assert.Contains ("\"MENU\"", Game.Screen_Text ());
	}

	[Fact]
	public void A_Won_Level_Raises_The_Level_Gives_A_Point_And_Shows_The_Statistics () {
		// Fight plays in 0.5 s steps for up to 120 s and stops as soon as the fight ends.
		Game Game = Game.At_Level (1).Do ("click FLY TO DISTANT STARS").Start_Battle ().Fight (120);
		Assert.True (Game.Script<Level_Main> ().Victory_Bool);
		Assert.Contains ("\"VICTORY\"", Game.Screen_Text ());
		Game.Do ("wait 7");
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Ship"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy"));
		// Victory raises the level saved in Ace, the profile At_Level made, from 1 to 2.
		Assert.StartsWith ("2\n", Game.Saved ("Ace"));
		Assert.Contains ("Hurra-hurra-hurra.", Game.Screen_Text ());
		Game.Do ("click Dialog_Text", "click Dialog_Text");
		string Screen = Game.Screen_Text ();
		Assert.Contains ("\"EARTH\" Statistics_right", Screen);
		Assert.Contains ("\"ENEMIES KILLED:\"", Screen);
		// This level 1 battle counts six enemies killed, and the one alien point won shows as
		// "+1(1)".
		Assert.Contains ("\"6\" Statistics_right", Screen);
		Assert.Contains ("\"+1(1)\" Statistics_right", Screen);
		Game.Do ("click Dialog_Answers");
		Assert.Contains ("\"ALIEN POINTS: 1\"", Game.Screen_Text ());
	}

	[Fact]
	public void The_Demo_Ends_At_Level_5_With_The_Store_Page () {
		Game Game = Game.At_Level (5).Do ("click FLY TO DISTANT STARS").Start_Battle ().Fight (120).Do ("wait 7");
		Assert.Contains ("Thank you for playing this game!", Game.Screen_Text ());
		Game.Do ("click Dialog_Text", "click Dialog_Text");
		// The store page is opened through OpenURL, and the player records that call in Printed.
		Assert.Contains ("OpenURL: market://details?id=com.CyleDex.Distantia", Game.Printed);
		Assert.Contains ("\"SATURN\" Statistics_right", Game.Screen_Text ());
	}

	// Suzie's first line for the level, and the line at which her talk ends: before the battle and after its victory.
	[Theory]
	[InlineData (1, 19, 25, 27)]
	[InlineData (2, 27, 29, 31)]
	[InlineData (5, 39, 41, 43)]
	public void Suzie_Has_Lines_For_Each_Level (int Level, int First, int Battle, int Statistics) {
		Game Game = Game.At_Level (Level).Do ("click FLY TO DISTANT STARS", "click PREPAIRE TO BATTLE");
		Dialog_Window Dialog = Game.Script<Dialog_Window> ();
		Assert.Equal (First, Dialog.Tutorial_Dialog_String_Number);
		while (Dialog.Dialog_Bool) {
			Game.Do ("click Dialog_Text");
		}
		Assert.Equal (Battle, Dialog.Tutorial_Dialog_String_Number);
		Assert.True (Game.Script<Main_Menu> ().Prepaire_To_Battle);
		// Raising Level_Count and setting Dialog_Bool by hand reopens Suzie as she speaks after a
		// won battle, with no battle fought.
		Game.Script<Level_Main> ().Level_Count++;
		Dialog.Dialog_Bool = true;
		while (Dialog.Dialog_Bool) {
			Game.Do ("click Dialog_Text");
		}
		Assert.Equal (Statistics, Dialog.Tutorial_Dialog_String_Number);
		Assert.True (Game.Script<Main_Menu> ().Statistics);
	}

	[Fact]
	public void The_Frame_Moves_From_Cell_To_Cell_And_Start_Waits_For_Them_All () {
		Game Game = Game.At_Level (1);
		// The profile's third line is set to 6 and the game is started again on it; six cells then
		// need a ship: five in the loop and one at 334 650.
		string File_Name = Game.Data + "\\Ace";
		string[] Lines = File.ReadAllLines (File_Name);
		Lines [2] = "6";
		File.WriteAllLines (File_Name, Lines);
		Game.Printed += Player.Start (Game.Data);
		Game.Do ("click FLY TO DISTANT STARS", "click PREPAIRE TO BATTLE");
		Ship_Choise_Script Choise = Game.Script<Ship_Choise_Script> ();
		while (Game.Script<Dialog_Window> ().Dialog_Bool) {
			Game.Do ("click Dialog_Text");
		}
		int[] Order = new int[5];
		Game.Do ("click 436 650");
		for (int i = 0; i < 5; i++) {
			Order [i] = Choise.Cell_To_Build;
			Assert.DoesNotContain ("START", Game.Screen_Text ());
			Game.Do ("click GUI_Ship_To_Choose[0]");
		}
		// The frame went 2, 0, 1, 3, 5 and passed over cell 4, which still holds 48, so START
		// stays hidden until 334 650 fills it.
		Assert.Equal (new int[] { 2, 0, 1, 3, 5 }, Order);
		Assert.Equal (48, Game.Script<Main_GUI> ().Ship_Type [4]);
		Assert.DoesNotContain ("START", Game.Screen_Text ());
		Game.Do ("click 334 650", "click GUI_Ship_To_Choose[0]");
		Assert.Contains ("\"START\"", Game.Screen_Text ());
	}

	[Fact]
	public void Victory_Clears_The_Battle_Resets_The_Level_And_Saves () {
		// After the window's 7 s, the level is 3, the one point won is counted, and the 11 kills
		// reach Dialog_Window for Suzie's statistics.
		Game Game = Game.Ended_Battle (20, 0);
		Assert.False (Game.Script<Level_Main> ().Victory_Bool);
		Assert.Equal (3, Game.Script<Level_Main> ().Level_Count);
		Game.Assert_Level_Reset ();
		Assert.Equal (1, Game.Script<Upgrade_window> ().Alien_Points);
		Assert.Equal (11, Game.Script<Dialog_Window> ().Enemies_Killed);
		Assert.True (Game.Script<Dialog_Window> ().Dialog_Bool);
		Assert.StartsWith ("3\n", Game.Saved ("Ace"));
	}
}
