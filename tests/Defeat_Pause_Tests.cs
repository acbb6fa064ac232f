/*
 * Checks how a battle ends in defeat and how the pause menu stops and resumes it, through the same
 * Game driver. The defeat tests either wait out a level 5 battle without building a ship or end a
 * level 2 battle through Ended_Battle. The pause tests open the menu with Escape and compare an
 * enemy's position and Time_Alive before and after.
 */
using System;
using UnityEngine;
using Xunit;

// The defeat window (Defeat_Script) and the pause menu (Pause_Control).
public class Defeat_Pause_Tests {
	[Fact]
	public void A_Lost_Level_Shows_Defeat_Then_The_Level_Screen_And_Can_Be_Won_Again () {
		Game Game = Game.At_Level (5).Do ("click FLY TO DISTANT STARS").Start_Battle ();
		// With nothing built, the loop waits in one-second steps, for at most 150 s, until
		// Defeat_Bool turns true.
		for (int i = 0; i < 150 && !Game.Script<Level_Main> ().Defeat_Bool; i++) {
			Game.Do ("wait 1");
		}
		Game.Do ("wait 0.1");
		Assert.True (Game.Script<Main_GUI> ().Main_Ship == null);
		Assert.Contains ("\"DEFEAT\\nTRY AGAIN\"", Game.Screen_Text ());
		// After the defeat window's 7 s, the level 5 screen returns rather than the next level.
		Game.Do ("wait 7");
		string Screen = Game.Screen_Text ();
		Assert.Contains ("Label \"SATURN\"", Screen);
		Assert.Contains ("\"LEVEL 5\"", Screen);
		Game.Start_Battle ().Fight (120);
		Assert.True (Game.Script<Level_Main> ().Victory_Bool);
	}

	[Fact]
	public void Defeat_Resets_The_Level_Without_Raising_It_And_Saves () {
		// This leaves 15 energy where the victory test leaves 20; the level stays at 2, the 3
		// points stay without a new one, Suzie stays silent, and the space screen is active.
		Game Game = Game.Ended_Battle (15, 3);
		Assert.False (Game.Script<Level_Main> ().Defeat_Bool);
		Assert.Equal (2, Game.Script<Level_Main> ().Level_Count);
		Game.Assert_Level_Reset ();
		Assert.Equal (3, Game.Script<Upgrade_window> ().Alien_Points);
		Assert.False (Game.Script<Dialog_Window> ().Dialog_Bool);
		Assert.True (Game.Script<Main_Menu> ().Space_Active);
		Assert.StartsWith ("2\n", Game.Saved ("Ace"));
	}

	[Fact]
	public void Pause_Stands_The_Battle_Still_Until_It_Resumes () {
		// After 6.5 s enemies are on the field; a non-boss one is watched because it moves while
		// the battle runs.
		Game Game = Game.At_Level (1).Do ("click FLY TO DISTANT STARS").Start_Battle ().Do ("wait 6.5");
		GameObject Enemy = Array.Find (GameObject.FindGameObjectsWithTag ("Enemy"), e => !e.GetComponent<Enemy_parameters> ().Boss);
		// With cell 0 selected, Escape pauses: the pause buttons show, the MENU timer goes and
		// Field 12 is listed as hidden.
		Game.Do ("click 550 650", "key Escape");
		Vector3 At = Enemy.transform.position;
		float Alive = Game.Script<Level_Main> ().Time_Alive;
		string Screen = Game.Screen_Text ();
		Assert.Contains ("Button \"RESUME\"", Screen);
		Assert.Contains ("Button \"RESTART LEVEL\"", Screen);
		Assert.DoesNotContain ("MENU\" Timer", Screen);
		Assert.Contains ("Field 12 Untagged (-1, 0, -2) Field (hidden)", Player.Command ("show"));
		Game.Do ("wait 3");
		Assert.Equal (At, Enemy.transform.position);
		Assert.Equal (Alive, Game.Script<Level_Main> ().Time_Alive);
		// Options opened from the pause and left by Escape and back return to the pause menu, with
		// the battle still stopped.
		Game.Do ("click OPTIONS", "key Escape", "wait 1", "click GUI_Back_Button");
		Assert.Equal (At, Enemy.transform.position);
		Assert.Contains ("Button \"RESUME\"", Game.Screen_Text ());
		Game.Do ("click RESUME", "wait 0.5");
		Assert.NotEqual (At, Enemy.transform.position);
		Assert.Contains ("Field 12 Untagged (-1, 0, -2) Field\n", Player.Command ("show"));
		// Escape pauses and a second Escape resumes; 0.5 s after RESUME, 1 s paused and 1 s
		// running make about 1.5 s, more than Alive + 1.
		Game.Do ("key Escape", "wait 1", "key Escape", "wait 1");
		Assert.True (Game.Script<Level_Main> ().Time_Alive > Alive + 1);
		Assert.DoesNotContain ("RESUME", Game.Screen_Text ());
	}

	// Jupiter's goal is its enemy's main ship, which only comes with the battle: the first wave waits its pause.
	[Fact]
	public void A_Restarted_Battle_Begins_Anew () {
		Game Game = Game.At_Level (4).Do ("click FLY TO DISTANT STARS").Start_Battle ().Do ("wait 16", "key Escape", "click RESTART LEVEL", "click GUI_Ship_To_Choose[0]", "click START");
		Assert.False (Game.Script<Level_Main> ().Victory_Bool);
		Assert.Equal (0, Game.Script<Level_Main> ().step);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Enemy"));
	}

	[Fact]
	public void Restart_Leads_To_The_Preparation_And_Main_Menu_To_The_Menu () {
		// RESTART LEVEL after 8 s of level 2 goes to the preparation, with ships, enemies and step
		// cleared.
		Game Game = Game.At_Level (2).Do ("click FLY TO DISTANT STARS").Start_Battle ().Do ("wait 8", "key Escape", "click RESTART LEVEL");
		Assert.Contains ("\"YOUR SHIPS\"", Game.Screen_Text ());
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Ship"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy"));
		Assert.Equal (0, Game.Script<Level_Main> ().step);
		Game.Start_Battle ();
		// "0/11" shows that the kills were reset as well.
		Assert.Contains ("ENEMIES: 0/11", Game.Screen_Text ());
		Game.Do ("key Escape", "click MAIN MENU");
		Assert.Contains ("\"FLY TO DISTANT STARS\"", Game.Screen_Text ());
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Ship"));
		Game.Do ("click FLY TO DISTANT STARS");
		Assert.Contains ("\"LEVEL 2\"", Game.Screen_Text ());
	}
}
