/*
 * Checks profiles, options and saved progress through the main menu: creating, choosing and
 * deleting profiles, the rules a name must meet, and the volume and language stored in the profile
 * file. Each test reads the files in its own data folder. Several start the game again on that
 * folder to show that what was saved is loaded back.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Profiles, options and saved progress (Save_Load_Script, Localization, Options, Main_Menu).
public class Profile_Tests {
	[Fact]
	public void Creating_A_Profile_Opens_The_Main_Menu_And_Writes_Its_Files () {
		// A new profile writes three files: Current Profile and Profiles hold its name, and its
		// own file starts at level 0.
		Game Game = Game.With_Profile ("Ann");
		string Screen = Game.Screen_Text ();
		Assert.Contains ("\"PROFILE: Ann\"", Screen);
		Assert.Contains ("\"FLY TO DISTANT STARS\"", Screen);
		Assert.Contains ("\"OPTIONS\"", Screen);
		Assert.Equal ("Ann", Game.Saved ("Current Profile").Trim ());
		Assert.Equal ("Ann", Game.Saved ("Profiles").Trim ());
		Assert.StartsWith ("0\n1\n1\n", Game.Saved ("Ann"));
	}

	[Fact]
	public void An_Empty_Name_Has_No_Create_Button_And_A_Name_Is_Cut_At_11 () {
		// With no name typed, CREATE PROFILE is not drawn.
		Game Game = new Game ().Do ("click ENGLISH", "click GUI_Profile_Ram");
		Assert.DoesNotContain ("CREATE PROFILE", Game.Screen_Text ());
		// The name is cut to 11 characters, so "Bartholomew the Great" keeps "Bartholomew",
		// exactly 11 letters.
		Game.Do ("type Bartholomew the Great", "click CREATE PROFILE");
		Assert.Contains ("\"PROFILE: Bartholomew\"", Game.Screen_Text ());
	}

	[Fact]
	public void A_Taken_Name_Or_One_With_A_Slash_Has_No_Create_Button () {
		// Ace already exists from At_Level, so typing it hides CREATE PROFILE; typing "/DC" after
		// it puts a slash in the name, which hides it too.
		Game Game = Game.At_Level (3).Do ("click PROFILE", "click CREATE PROFILE", "click GUI_Profile_Ram", "type Ace");
		Assert.DoesNotContain ("CREATE PROFILE", Game.Screen_Text ());
		Game.Do ("type /DC");
		Assert.DoesNotContain ("CREATE PROFILE", Game.Screen_Text ());
		// Neither attempt changed Ace's file or the list of profiles.
		Assert.StartsWith ("3\n", Game.Saved ("Ace"));
		Assert.Equal ("Ace", Game.Saved ("Profiles").Trim ());
	}

	[Fact]
	public void Profiles_Are_Listed_Chosen_And_Deleted () {
		// Ben, created last, becomes current; choosing Ann makes her current again and writes her
		// name to Current Profile.
		Game Game = Game.With_Profile ("Ann").Do ("click PROFILE", "click CREATE PROFILE", "click GUI_Profile_Ram", "type Ben", "click CREATE PROFILE");
		Game.Do ("click PROFILE", "click Ann", "click CHOOSE");
		Assert.Contains ("\"PROFILE: Ann\"", Game.Screen_Text ());
		Assert.Equal ("Ann", Game.Saved ("Current Profile").Trim ());

		// DELETE asks first; NO keeps Ben, and YES removes him from the list and his file from the
		// folder.
		Game.Do ("click PROFILE", "click Ben", "click DELETE");
		Assert.Contains ("\"ARE YOU SURE\\nDO YOU WANT TO DELETE\\nBen?\"", Game.Screen_Text ());
		Game.Do ("click NO");
		Assert.Contains ("Button \"Ben\"", Game.Screen_Text ());
		Game.Do ("click Ben", "click DELETE", "click YES");
		string Screen = Game.Screen_Text ();
		Assert.Contains ("Button \"Ann\"", Screen);
		Assert.DoesNotContain ("\"Ben\"", Screen);
		Assert.False (File.Exists (Game.Data + "\\Ben"));
		Game.Do ("click GUI_Back_Button");
		Assert.Contains ("\"PROFILE: Ann\"", Game.Screen_Text ());
	}

	[Fact]
	public void Deleting_The_Last_Profile_Leads_To_A_New_One () {
		// Deleting the only profile empties Profiles and opens the new-profile form at once.
		Game Game = Game.With_Profile ("Ann").Do ("click PROFILE", "click Ann", "click DELETE", "click YES");
		Assert.Contains ("\"CREATING\\nNEW PROFILE\"", Game.Screen_Text ());
		Assert.Equal ("", Game.Saved ("Profiles").Trim ());
		Game.Do ("click GUI_Profile_Ram", "type Cid", "click CREATE PROFILE");
		Assert.Contains ("\"PROFILE: Cid\"", Game.Screen_Text ());
	}

	[Fact]
	public void Deleting_The_Current_Of_Several_Profiles_Loads_The_One_That_Stays () {
		// The new profile Ben is current at level 0; once he is deleted, Ace, the one left, is
		// loaded with its level 3.
		Game Game = Game.At_Level (3).Do ("click PROFILE", "click CREATE PROFILE", "click GUI_Profile_Ram", "type Ben", "click CREATE PROFILE");
		Assert.Equal (0, Game.Script<Level_Main> ().Level_Count);
		Game.Do ("click PROFILE", "click Ben", "click DELETE", "click YES", "click GUI_Back_Button");
		Assert.Contains ("\"PROFILE: Ace\"", Game.Screen_Text ());
		Assert.Equal (3, Game.Script<Level_Main> ().Level_Count);
		Assert.StartsWith ("3\n", Game.Saved ("Ace"));
	}

	[Fact]
	public void Options_Set_The_Volume_And_The_Language_And_Save () {
		Game Game = Game.With_Profile ("Ann").Do ("click OPTIONS");
		Assert.Contains ("\"SOUND\"", Game.Screen_Text ());
		// The click at 640 250 sets the volume to 0.5, and РУССКИЙ switches the texts to Russian.
		Game.Do ("click 640 250", "click РУССКИЙ");
		Assert.Equal (0.5f, AudioListener.volume, 2);
		Assert.Contains ("\"ЗВУК\"", Game.Screen_Text ());
		Game.Do ("click GUI_Back_Button");
		Assert.Contains ("\"К ДАЛЕКИМ ЗВЕЗДАМ\"", Game.Screen_Text ());
		// The profile file ends with the volume and then the language, which is 1 after РУССКИЙ.
		Assert.EndsWith ("0.5\n1\n", Game.Saved ("Ann"));
		Game.Do ("click ОПЦИИ", "click ENGLISH", "click GUI_Back_Button");
		Assert.Contains ("\"FLY TO DISTANT STARS\"", Game.Screen_Text ());
	}

	[Fact]
	public void Starting_Again_Opens_The_Current_Profile_As_Saved () {
		// The volume set at 480 250, 0.25, and the language are both read back when the game
		// starts again on this folder.
		Game Game = Game.With_Profile ("Ann").Do ("click OPTIONS", "click 480 250", "click РУССКИЙ", "click GUI_Back_Button");
		Game.Printed += Player.Start (Game.Data);
		Assert.Contains ("\"ПРОФИЛЬ: Ann\"", Game.Screen_Text ());
		Assert.Equal (0.25f, AudioListener.volume, 2);
		// Nothing was printed in the whole run, including the second start.
		Assert.Equal ("", Game.Printed);
	}

	[Fact]
	public void Save_Then_Load_Restores_Every_Value () {
		// Values are changed in memory and saved, then the game starts again and saves once more;
		// an identical file shows each value was loaded back as written.
		Game Game = Game.With_Profile ("Ann");
		Level_Main Level = Game.Script<Level_Main> ();
		Ship_Choise_Script Choise = Game.Script<Ship_Choise_Script> ();
		Upgrade_window Upgrade = Game.Script<Upgrade_window> ();
		Level.Level_Count = 4;
		Choise.Ships_Total = 3;
		Choise.Cells_Total = 2;
		Choise.Ship_To_Choose_Type [34] = 33;
		Upgrade.Upgrade_Done [49] = true;
		Upgrade.Alien_Points = 7;
		Level.Energy_Production = 15;
		Level.Main_Ship_Health = 125;
		Level.Main_Ship_Atack = 20;
		AudioListener.volume = 0.75f;
		Game.Script<Localization> ().Language = 1;
		string Saved = Game.Saved ("Ann");
		Game.Script<Save_Load_Script> ().Save ();
		// Save must change the file here, or the later equality would prove nothing.
		Assert.NotEqual (Saved, Game.Saved ("Ann"));
		Saved = Game.Saved ("Ann");

		Game.Printed += Player.Start (Game.Data);
		Game.Script<Save_Load_Script> ().Save ();
		Assert.Equal (Saved, Game.Saved ("Ann"));
		Assert.Equal (4, Game.Script<Level_Main> ().Level_Count);
		Assert.Equal (33, Game.Script<Ship_Choise_Script> ().Ship_To_Choose_Type [34]);
		Assert.True (Game.Script<Upgrade_window> ().Upgrade_Done [49]);
		Assert.Equal (0.75f, AudioListener.volume);
	}
}
