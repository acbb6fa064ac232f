/*
 * These tests drive the upgrade tree through Game.Do commands and check it from its screen text
 * and script fields. Upgrades builds a level-2 profile with a chosen number of points and nodes
 * already marked done. Open drags a node into view and returns the button its window shows. The
 * tests cover prerequisites, spending points, dragging, the gains from an upgrade, and whether
 * those gains are saved.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The upgrade tree (Upgrade_window, Ship_Choise_Script, Save_Load_Script).
public class Upgrade_Tests {
	// The upgrade screen of a profile at level 2 with those points and those upgrades done.
	static Game Upgrades (int Alien_Points, params int[] Done) {
		Game Game = Game.At_Level (2, Alien_Points).Do ("click FLY TO DISTANT STARS", "click GUI_Upgrade_Button");
		foreach (int Node in Done) {
			// Marking a node done this way spends no points, so prerequisites can be set up
			// cheaply.
			Game.Script<Upgrade_window> ().Upgrade_Done [Node] = true;
		}
		return Game;
	}

	// A node of the tree dragged into the view and clicked: the button its window then shows.
	static string Open (Game Game, int Node) {
		GUI_Control Button = Engine.Controls.Find (c => c.Style == "GUI_Button[" + Node + "]");
		// The drag is chosen to bring the node to (600, 300). For a node at (1000, 100), this
		// sends "drag -400 -200", which moves x by -400 and y by +200.
		Game.Do ("drag " + (600 - Button.Rect.x) + " " + (Button.Rect.y - 300), "click GUI_Button[" + Node + "]");
		// This takes whichever upgrade button has text. It returns an empty string when no window
		// is open.
		GUI_Control Answer = Engine.Controls.Find (c => c.Style.StartsWith ("GUI_Upgrade_") && c.Style.EndsWith ("_Button") && c.Text != "");
		return Answer == null ? "" : Answer.Text;
	}

	[Fact]
	public void A_Point_Upgrades_A_Node_Whose_Prerequisite_Is_Done_And_It_Stays_Done () {
		Game Game = Upgrades (1);
		Assert.Contains ("\"ALIEN POINTS: 1\"", Game.Screen_Text ());
		Assert.Equal ("TO EARLY", Open (Game, 2));
		// Clicking the window's text closes it, as the next assertion checks.
		Game.Do ("click GUI_Upgrade_Text");
		Assert.DoesNotContain ("TO EARLY", Game.Screen_Text ());
		Assert.Equal ("UPGRADE", Open (Game, 1));
		Assert.Contains ("\"E-1\" GUI_Ship_Title", Game.Screen_Text ());
		Game.Do ("click UPGRADE");
		Assert.Contains ("\"ALIEN POINTS: 0\"", Game.Screen_Text ());
		// Node 39 needs only node 1, so it still reads UPGRADE with no points left. The click then
		// answers NO POINTS.
		Assert.Equal ("UPGRADE", Open (Game, 39));
		Game.Do ("click UPGRADE");
		Assert.Contains ("Button \"NO POINTS\"", Game.Screen_Text ());
		Game.Do ("click GUI_Upgrade_Text", "click GUI_Back_Button", "click PREPAIRE TO BATTLE", "click Dialog_Text", "click Dialog_Text");
		string Screen = Game.Screen_Text ();
		// Node 1 adds ship type 1, so battle preparation shows it in slot 1.
		Assert.Contains ("Button \"\" GUI_Ship_Type[48] (640,612,102,102)", Screen);
		Assert.Contains ("GUI_Ship_To_Choose[1] [Ship 1]", Screen);
		// Restarting from the same data and reopening the tree checks that the upgrade was kept.
		Game.Printed += Player.Start (Game.Data);
		Game.Do ("click FLY TO DISTANT STARS", "click GUI_Upgrade_Button");
		Assert.Equal ("DONE", Open (Game, 1));
	}

	[Fact]
	public void Dragging_Moves_The_Tree () {
		Game Game = Upgrades (0);
		Func<GUI_Control> Node = () => Engine.Controls.Find (c => c.Style == "GUI_Button[47]");
		Assert.EndsWith ("(out of view)", Node ().ToString ());
		// Before any drag, a click on node 11 finds nothing and opens no window.
		Game.Do ("click GUI_Button[11]");
		Assert.Contains ("nothing to click: GUI_Button[11]", Game.Printed);
		Assert.False (Game.Script<Upgrade_window> ().Upgrade_Window_Active);
		Rect Before = Node ().Rect;
		// A drag of (dx, dy) adds dx to x and subtracts dy from y.
		Game.Do ("drag 40 400");
		Assert.Equal (Before.x + 40, Node ().Rect.x);
		Assert.Equal (Before.y - 400, Node ().Rect.y);
		Assert.DoesNotContain ("(out of view)", Node ().ToString ());
	}

	// Each region's node waits for the one before it; 29, 38 and 47 for their three.
	[Theory]
	[InlineData (2, new int[] { }, "TO EARLY")]
	[InlineData (2, new int[] { 1 }, "UPGRADE")]
	[InlineData (22, new int[] { 1 }, "TO EARLY")]
	[InlineData (22, new int[] { 21 }, "UPGRADE")]
	[InlineData (30, new int[] { 34 }, "TO EARLY")]
	[InlineData (30, new int[] { 35 }, "UPGRADE")]
	[InlineData (36, new int[] { 35 }, "UPGRADE")]
	[InlineData (40, new int[] { 39 }, "UPGRADE")]
	[InlineData (29, new int[] { 26, 27 }, "TO EARLY")]
	[InlineData (29, new int[] { 26, 27, 28 }, "UPGRADE")]
	[InlineData (38, new int[] { 32, 37 }, "TO EARLY")]
	[InlineData (38, new int[] { 32, 33, 37 }, "UPGRADE")]
	[InlineData (47, new int[] { 44, 45 }, "TO EARLY")]
	[InlineData (47, new int[] { 44, 45, 46 }, "UPGRADE")]
	[InlineData (47, new int[] { 44, 45, 46, 47 }, "DONE")]
	public void A_Node_Waits_For_Its_Prerequisites (int Node, int[] Done, string Answer) {
		// One point is always available, so the answer depends only on the nodes already done.
		Assert.Equal (Answer, Open (Upgrades (1, Done), Node));
	}

	// What an upgrade gives: ships, cells, the main ship's energy, health and attack.
	[Theory]
	[InlineData (1, new int[0], 1, 2, 5, 50, 5)]
	[InlineData (5, new int[] { 2 }, 5, 1, 5, 50, 5)]
	[InlineData (34, new int[] { 1 }, -1, 1, 10, 50, 5)]
	[InlineData (38, new int[] { 32, 33, 37 }, -1, 1, 15, 50, 5)]
	[InlineData (39, new int[] { 1 }, -1, 2, 5, 100, 10)]
	[InlineData (40, new int[] { 39 }, -1, 1, 5, 100, 5)]
	[InlineData (43, new int[] { 40 }, -1, 2, 5, 75, 5)]
	[InlineData (45, new int[] { 41 }, -1, 2, 5, 50, 10)]
	public void An_Upgrade_Takes_Effect (int Node, int[] Done, int Ship, int Cells, int Energy, int Health, int Attack) {
		Game Game = Upgrades (1, Done);
		Open (Game, Node);
		Game.Do ("click UPGRADE", "click GUI_Back_Button");
		Ship_Choise_Script Choise = Game.Script<Ship_Choise_Script> ();
		Level_Main Level = Game.Script<Level_Main> ();
		// A negative Ship means the upgrade adds no ship. The total then stays 1 and slot 1 keeps
		// type 0.
		Assert.Equal (Ship < 0 ? 1 : 2, Choise.Ships_Total);
		Assert.Equal (Ship < 0 ? 0 : Ship, Choise.Ship_To_Choose_Type [1]);
		// Without an upgrade these are 1 cell, 5 energy, 50 health and 5 attack. For example, node
		// 39 gives 2, 5, 100 and 10.
		Assert.Equal (new int[] { Cells, Energy, Health, Attack }, new int[] { Choise.Cells_Total, Level.Energy_Production, Level.Main_Ship_Health, Level.Main_Ship_Atack });
		Assert.True (Game.Script<Upgrade_window> ().Upgrade_Done [Node]);
		// The save for profile "Ace" must hold the new health and attack on consecutive lines.
		Assert.Contains ("\n" + Health + "\n" + Attack + "\n", Game.Saved ("Ace"));
	}
}
