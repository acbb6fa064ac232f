/*
 * Creates the main camera with all the game's scripts and fills their public fields with generated
 * prefabs, arrays and placeholder textures. Order matters: the shared Energy and Explosion prefabs
 * come before any Ship or Enemy call, because both copy them into their parameters.
 * Change_Language runs before the ship loop, which reads its description texts. Ship stats come
 * from those texts by regular expression, with fallback numbers when a pattern is absent. Every
 * texture and sprite is an empty object named after what it shows.
 */
using System.Text.RegularExpressions;
using UnityEngine;

// Builds in code what the Unity scene and its prefabs held, in their plainest working form: the main
// camera with the game's scripts and their Inspector data, the battle fields, the planet and the
// prefabs. The art is blank placeholders, named after what they show.
public static class Scene_Builder {
	/// <summary>
	/// Set once per Build and then read by every Ship and Enemy call; a Ship built before they are
	/// assigned would hold nulls.
	/// </summary>
	static GameObject Energy, Explosion;

	public static GameObject Build (string Data_Path) {
		// Reset runs first so that a second Build starts from an empty scene rather than adding to
		// the previous one.
		Engine.Reset ();
		Application.persistentDataPath = Data_Path;

		GameObject Main_Camera = new GameObject ("Main Camera");
		Main_Camera.tag = "MainCamera";
		Main_Camera.AddComponent<Camera> ();
		Localization Local = Main_Camera.AddComponent<Localization> ();
		Level_Main Level = Main_Camera.AddComponent<Level_Main> ();
		Main_Menu Menu = Main_Camera.AddComponent<Main_Menu> ();
		Main_GUI Main = Main_Camera.AddComponent<Main_GUI> ();
		Upgrade_window Upgrade = Main_Camera.AddComponent<Upgrade_window> ();
		Ship_Choise_Script Choise = Main_Camera.AddComponent<Ship_Choise_Script> ();
		Main_Camera.AddComponent<Save_Load_Script> ();
		Dialog_Window Dialog = Main_Camera.AddComponent<Dialog_Window> ();
		Main_Camera.AddComponent<Interface_script> ();
		Main_Camera.AddComponent<Options> ();
		Main_Camera.AddComponent<Pause_Control> ();

		//----Common prefabs
		Energy = Prefab ("Energy", "Energy");
		Energy.AddComponent<Energy_Script> ();
		Energy.AddComponent<Animator> ();
		Explosion = Prefab ("Explosion", "Explosion");
		Explosion.AddComponent<Explosion_Script> ().Animation = Textures ("Explosion", 8);
		GameObject Player_Shot = Shot ("Laser", "Ammo_Player");
		GameObject Paralize_Shot = Shot ("Paralizing Laser", "Ammo_Player");
		Paralize_Shot.GetComponent<Ammunition_Parameters> ().Paralize = true;

		//----Localization and Dialog_Window
		Local.Upgrade_Discription = new string[51];
		Local.Ship_Discription = new string[51];
		Dialog.Tutorial_Dialog = new string[128];
		Dialog.Animation = Textures ("Suzie", 16);
		Dialog.Energy = Energy;

		//----Main_GUI: the player's ships by type, from Localization's English texts
		Local.Change_Language ();
		Main.GUI_Ship_Type = new GUIStyle[51];
		Main.Ship = new GameObject[51];
		// Only indices 0 to 33, 36 and 50 get a ship; every other slot of Main.Ship stays null.
		for (int i = 0; i < 51; i++) {
			if (i <= 33 || i == 36 || i == 50) {
				// Slot 36 reuses the texts of slot 50, so ship 36 gets the same stats as ship 50.
				int Text = i == 36 ? 50 : i;
				// Health comes from "Defence: N" or "Defense: N" (default 1), attack from "Attack:
				// N" or "Par: N" (default 0), and cost from "(Energy: N)" in the upgrade text
				// (default 5); for example, "Defence: 12 Attack: 3" with no energy match gives 12,
				// 3 and 5. Ships 30 and 33 fire the paralyzing laser.
				Main.Ship [i] = Ship ("Ship " + i, Number (Local.Ship_Discription [Text], "Defen[cs]e: (\\d+)", 1),
					Number (Local.Ship_Discription [Text], "(?:Attack|Par): (\\d+)", 0),
					Number (Local.Upgrade_Discription [Text], "\\(Energy: (\\d+)\\)", 5), i == 30 || i == 33 ? Paralize_Shot : Player_Shot);
			}
		}
		// Each index used below must be one the loop built; a null slot would make Special throw
		// NullReferenceException.
		Special (Main.Ship [23]).Defence_Shield = true;
		Special (Main.Ship [23]).Shots_Max = 5;
		Special (Main.Ship [27]).Defence_Shield = true;
		Special (Main.Ship [27]).Shots_Max = 10;
		Special (Main.Ship [25]).Mirror = true;
		Special (Main.Ship [25]).Shots_Max = 2;
		Special (Main.Ship [28]).Mirror = true;
		Special (Main.Ship [28]).Shots_Max = 3;
		Special (Main.Ship [31]).Energy_Field = true;
		Special (Main.Ship [32]).Energy_Field = true;
		Special (Main.Ship [36]).Rescue_Ship = true;
		Special (Main.Ship [50]).Rescue_Ship = true;

		// Health 50, attack 5 and cost 5. It gets no single Shot_Type but the five lasers in its
		// Shot array below.
		GameObject Main_Ship = Ship ("Main Ship", 50, 5, 5, null);
		Main_Ship.transform.position = new Vector3 (-4.5f, 0, -2);
		Special (Main_Ship).Boss = true;
		Special (Main_Ship).Shot = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			Special (Main_Ship).Shot [i] = Shot ("Main Laser " + (i + 1), "Ammo_Player");
		}
		Main.Boss_Ship = new GameObject[] { Main_Ship };
		Main.Shield_Icon = Sprites ("Shield", 3);

		//----Battle fields: column i / 5, row i % 5
		for (int i = 0; i < 35; i++) {
			GameObject Field = new GameObject ("Field " + i);
			// i / 5 is integer division, giving 7 columns with x from -3 to 3 and 5 rows with y
			// from 20 down to -20. For example, i = 7 gives column 1 and row 2, so the field sits
			// at (-2, 0).
			Field.transform.position = new Vector3 (-3 + i / 5, 20 - 10 * (i % 5), -2);
			Field.AddComponent<SpriteRenderer> ().sprite = new Sprite { name = "Field" };
			// Each field carries its own index, so a press can report which of the 35 fields was
			// hit.
			Field.AddComponent<Press_Button> ().Button_Pressed = i;
			Main.Buttons_Active [i] = Field;
		}

		//----Main_Menu
		Menu.Planet = new GameObject ("Planet");
		Menu.Planet.AddComponent<Renderer> ();
		Menu.Planet.AddComponent<Planet_Rotation> ();
		Menu.Planets_Background = Textures ("Planet", 50);

		//----Level_Main: the level, the enemies, victory and defeat
		Level.Level_Now = new GameObject ("Level");
		Level.Level_Now.AddComponent<Level_script> ();
		GameObject Enemy_Shot = Shot ("Alien Laser", "Ammo_Enemy");
		Level.Enemy = new GameObject[51];
		// The arguments are health, attack, speed, whether the enemy stays put, and energy value;
		// kamikazes pass no shot.
		Level.Enemy [0] = Enemy ("Alien Fighter", 10, 2, 2, true, 5, Enemy_Shot);
		Level.Enemy [1] = Enemy ("Alien Shielded Fighter", 10, 2, 2, true, 10, Enemy_Shot);
		Level.Enemy [1].GetComponent<Enemy_parameters> ().Shield = true;
		Level.Enemy [1].GetComponent<Enemy_parameters> ().Shield_Power = 5;
		Level.Enemy [1].GetComponent<Enemy_parameters> ().Ship_Shield = new Sprite { name = "Alien Shield" };
		Level.Enemy [2] = Enemy ("Alien Kamikaze", 5, 5, 1, false, 5, null);
		Level.Enemy [3] = Enemy ("Alien Heavy Kamikaze", 10, 5, 1.5f, false, 10, null);
		Level.Enemy [4] = Enemy ("Alien Fast Kamikaze", 15, 10, 2, false, 15, null);
		// Indices 5 to 49 of Level.Enemy stay null.
		Level.Enemy [50] = Enemy ("Training Target", 4, 1, 2, true, 5, Enemy_Shot);
		// Speed 0 keeps the mother ship at the position set on the next line.
		Level.Mother_Ship_Boss = Enemy ("Alien Mother Ship", 15, 10, 0, true, 20, Enemy_Shot);
		Level.Mother_Ship_Boss.transform.position = new Vector3 (5, 0, -2);
		Level.Mother_Ship_Boss.GetComponent<Enemy_parameters> ().Boss = true;
		Level.Victory = Prefab ("Victory", "Untagged");
		Level.Victory.AddComponent<Victory_Script> ();
		Level.Defeat = Prefab ("Defeat", "Untagged");
		Level.Defeat.AddComponent<Defeat_Script> ();

		//----Upgrade_window and Ship_Choise_Script
		Upgrade.GUI_Button = new GUIStyle[50];
		Upgrade.Energy_Icon = Textures ("Energy", 5);
		Upgrade.No_Active = Textures ("Upgrade", 50);
		Upgrade.Active = Textures ("Upgrade Done", 50);
		Upgrade.Upgrade_Done = new bool[50];
		Choise.GUI_Ship_To_Choose = new GUIStyle[35];
		Choise.Ship_To_Choose_Type = new int[35];
		Choise.Ships_List = Textures ("Ship", 51);
		Choise.Shield_Texture = Textures ("Shield", 5);
		return Main_Camera;
	}

	/// <summary>
	/// Every prefab passes through here, so each one is tagged at creation.
	/// </summary>
	static GameObject Prefab (string Name, string Tag) {
		GameObject Prefab = Engine.Prefab (Name);
		Prefab.tag = Tag;
		return Prefab;
	}

	/// <summary>
	/// Only the exact tag "Ammo_Player" gives player ammunition; any other tag gives the enemy's
	/// component.
	/// </summary>
	static GameObject Shot (string Name, string Tag) {
		GameObject Shot = Prefab (Name, Tag);
		if (Tag == "Ammo_Player") {
			Shot.AddComponent<Ammunition_Parameters> ();
		}
		else {
			Shot.AddComponent<Ammunition_Parameters_Enemy> ();
		}
		return Shot;
	}

	/// <summary>
	/// Returns null for an object without Ship_parameters, such as an enemy.
	/// </summary>
	static Ship_parameters Special (GameObject Ship) {
		return Ship.GetComponent<Ship_parameters> ();
	}

	// A ship of the player's: its sprite, damage sprites (whole to wrecked), shield and paralysis marks.
	static GameObject Ship (string Name, int Health, int Attack, int Energy_To_Build, GameObject Shot_Type) {
		// Every player ship gets speed 2 and shot pause 1, while enemies get pause 2. Its single
		// icon texture is named exactly Name, and its four damage sprites are "Name 0" to "Name
		// 3".
		GameObject Ship = Prefab (Name, "Ship");
		Ship.AddComponent<SpriteRenderer> ();
		Ship_parameters Parameters = Ship.AddComponent<Ship_parameters> ();
		Parameters.Health = Health;
		Parameters.Attack = Attack;
		Parameters.Energy_To_Build = Energy_To_Build;
		Parameters.Speed = 2;
		Parameters.Shot_Pause = 1;
		Parameters.Shot_Type = Shot_Type;
		Parameters.Energy = Energy;
		Parameters.Explosion = Explosion;
		Parameters.Ship_Icons = Textures (Name, 1);
		Parameters.Ship_Icons_2 = Sprites (Name, 4);
		Marks (Ship);
		return Ship;
	}

	/// <summary>
	/// Shares Ship's layout but fills Enemy_parameters, tags the object "Enemy" and gives it no
	/// single icon texture.
	/// </summary>
	static GameObject Enemy (string Name, int Health, int Attack, float Speed, bool Static, int Energy_To_Build, GameObject Shot_Type) {
		GameObject Enemy = Prefab (Name, "Enemy");
		Enemy.AddComponent<SpriteRenderer> ();
		Enemy_parameters Parameters = Enemy.AddComponent<Enemy_parameters> ();
		Parameters.Health = Health;
		Parameters.Attack = Attack;
		Parameters.Speed = Speed;
		Parameters.Static = Static;
		Parameters.Shot_Pause = 2;
		Parameters.Shot_Type = Shot_Type;
		Parameters.Energy_To_Build = Energy_To_Build;
		Parameters.Energy = Energy;
		Parameters.Explosion = Explosion;
		Parameters.Ship_Icons_2 = Sprites (Name, 4);
		Marks (Enemy);
		return Enemy;
	}

	/// <summary>
	/// The shield and paralysis marks are child objects that start hidden, so they show only once
	/// something activates them.
	/// </summary>
	static void Marks (GameObject Ship) {
		GameObject Shield = Engine.Child (Ship, "Shield");
		Shield.AddComponent<SpriteRenderer> ();
		Shield.AddComponent<Shield_Script> ();
		Shield.SetActive (false);
		Engine.Child (Ship, "Paralized").SetActive (false);
	}

	/// <summary>
	/// Uses the first match and parses capture group 1. A null Text throws ArgumentNullException,
	/// and a digit run too long for int makes int.Parse throw OverflowException.
	/// </summary>
	static int Number (string Text, string Pattern, int Default) {
		Match Found = Regex.Match (Text, Pattern);
		return Found.Success ? int.Parse (Found.Groups [1].Value) : Default;
	}

	/// <summary>
	/// A count of 1 keeps the bare name, so Textures ("Explosion", 8) gives "Explosion 0" to
	/// "Explosion 7", while a count of 1 gives just "Explosion".
	/// </summary>
	static Texture2D[] Textures (string Name, int Count) {
		Texture2D[] List = new Texture2D[Count];
		for (int i = 0; i < Count; i++) {
			List [i] = new Texture2D { name = Count == 1 ? Name : Name + " " + i };
		}
		return List;
	}

	/// <summary>
	/// Unlike Textures, this always adds the index, even for a count of 1.
	/// </summary>
	static Sprite[] Sprites (string Name, int Count) {
		Sprite[] List = new Sprite[Count];
		for (int i = 0; i < Count; i++) {
			List [i] = new Sprite { name = Name + " " + i };
		}
		return List;
	}
}
