/*
 * Pauses and resumes a fight and draws the pause menu. In Update, Escape toggles Pause through
 * Calculate_Pause. Calculate_Pause then calls Pause_On or Pause_Off, which disable or enable the
 * scripts on objects tagged Ship, Enemy, Ammo_Player and Ammo_Enemy, and the level scripts on the
 * main camera. While paused, OnGUI offers resume, options, restart and return to menu. Restart and
 * return to menu reset the state held by components on the main camera, destroy the tagged objects
 * and clear Pause without calling Pause_Off.
 */
using UnityEngine;

public class Pause_Control : MonoBehaviour {

	public bool Pause;
	/// <summary>
	/// Scratch array that each tag search below overwrites; it is set to an empty array at the end
	/// of every method that fills it.
	/// </summary>
	public GameObject[] AllShips;
	
	void Start () {
	
	}
	
	void Update () {
		// Escape toggles only during a fight and while the options screen is closed. The single &
		// evaluates every operand, so the main camera must carry Main_Menu even when Escape is not
		// pressed.
		if (Input.GetKeyDown (KeyCode.Escape) & Camera.main.GetComponent<Main_Menu>().Fight_Active == true & !Camera.main.GetComponent<Main_Menu>().Options) {
			Calculate_Pause ();
		}
	}
	
	void OnGUI () {
		Main_Menu gui_menu = Camera.main.GetComponent<Main_Menu>();
		// The pause menu is hidden while Options is true, which the Options button below sets.
		if (Pause == true & !gui_menu.Options) {
			Localization loc = Camera.main.GetComponent<Localization>();
			// Four full-width buttons, each a seventh of the screen high, stacked from one seventh
			// down; at a height of 700 they sit at y = 100, 200, 300 and 400.
			if(GUI.Button(new Rect(0,Screen.height/7,Screen.width,Screen.height/7), loc.Resume, gui_menu.GUI_Button)) {
				// Clearing Pause and then calling Pause_Off matches the unpause path of
				// Calculate_Pause.
				Pause = false;
				Pause_Off();
			}
			if(GUI.Button(new Rect(0,Screen.height/7*2,Screen.width,Screen.height/7), loc.Main_Title_Options, gui_menu.GUI_Button)) {
				gui_menu.Options = true;
			}
			if(GUI.Button(new Rect(0,Screen.height/7*3,Screen.width,Screen.height/7), loc.Restart_Level, gui_menu.GUI_Button)) {
				Reset_Parameters();
			}
			if(GUI.Button(new Rect(0,Screen.height/7*4,Screen.width,Screen.height/7), loc.To_Main_Menu, gui_menu.GUI_Button)) {
				Reset_Parameters_To_Main_Menu();
			}
		}
	}
	
	/// <summary>
	/// Flips Pause and applies the matching state, so a second call undoes the first.
	/// </summary>
	public void Calculate_Pause ()
	{
		Pause = !Pause;
		if (Pause) {
			Pause_On();
			}else {
			Pause_Off();
		}
	}
	
	void Pause_On ()
	{
		// Hides the renderers of the first 35 Buttons_Active entries, so that array must hold at
		// least 35 objects that have renderers.
		for (int i = 0; i < 35; i++) {
			Camera.main.GetComponent<Main_GUI>().Buttons_Active[i].renderer.enabled = false;
		}

		// Every object found under each tag must carry the matching component, or GetComponent
		// returns null and setting enabled throws.
		AllShips = GameObject.FindGameObjectsWithTag("Ship");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ship_parameters>().enabled = false;
		}
		AllShips = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Enemy_parameters>().enabled = false;
		}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Player");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ammunition_Parameters>().enabled = false;
		}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Enemy");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ammunition_Parameters_Enemy>().enabled = false;
			}
		AllShips = new GameObject[0];
		// A disabled MonoBehaviour gets no Update or OnGUI calls until Pause_Off enables it again.
		Camera.main.GetComponent<Level_Main>().enabled = false;
		Camera.main.GetComponent<Interface_script>().enabled = false;
		Camera.main.GetComponent<Main_GUI>().enabled = false;
		
		// The tutorial window is hidden only while a tutorial runs, and Pause_Off shows it again
		// under the same test.
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial) {
			Camera.main.GetComponent<Dialog_Window>().Tutorial_Window = false;
		}
	}
	
	void Pause_Off ()
	{
		
		// Only objects that carry these tags at this moment are found and re-enabled.
		AllShips = GameObject.FindGameObjectsWithTag("Ship");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ship_parameters>().enabled = true;
			}
		AllShips = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Enemy_parameters>().enabled = true;
			}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Player");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ammunition_Parameters>().enabled = true;
		}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Enemy");
		foreach (GameObject Ship in AllShips) {
			Ship.GetComponent<Ammunition_Parameters_Enemy>().enabled = true;
		}
		AllShips = new GameObject[0];
		// The button renderers hidden in Pause_On are not turned on here; Calculate_Button_Active
		// is called once Main_GUI is enabled again.
		Camera.main.GetComponent<Level_Main>().enabled = true;
		Camera.main.GetComponent<Interface_script>().enabled = true;
		Camera.main.GetComponent<Main_GUI>().enabled = true;
		Camera.main.GetComponent<Main_GUI>().Calculate_Button_Active();
		
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial) {
			Camera.main.GetComponent<Dialog_Window>().Tutorial_Window = true;
		}
	}

	/// <summary>
	/// Restarts the level from the pause menu. It re-enables the camera scripts that Pause_On
	/// disabled, zeroes the level counters and both 35-entry Button_Active arrays, and sets Energy
	/// to 10.
	/// </summary>
	void Reset_Parameters ()
	{
		Camera.main.GetComponent<Level_Main>().Level_Begin = false;
		Camera.main.GetComponent<Main_Menu>().Fight_Active = false;
		Camera.main.GetComponent<Main_Menu>().Interface = false;
		Camera.main.GetComponent<Level_Main>().enabled = true;
		Camera.main.GetComponent<Interface_script>().enabled = true;
		Camera.main.GetComponent<Main_GUI>().enabled = true;
		Camera.main.GetComponent<Level_Main>().step = 0;
		Camera.main.GetComponent<Level_Main>().Enemies_Killed = 0;
		Camera.main.GetComponent<Level_Main>().main_ship = 0;
		Camera.main.GetComponent<Level_Main>().boss = 0;
		Camera.main.GetComponent<Level_Main>().Hostages_Total = 0;
		Camera.main.GetComponent<Level_Main>().Time_Alive = 0;
		
		for (int i = 0; i < 35; i++) {
			Camera.main.GetComponent<Main_GUI>().Button_Active[i] = false;
		}
		for (int i = 0; i < 35; i++) {
			Camera.main.GetComponent<Level_Main>().Button_Active[i] = false;
		}
		Camera.main.GetComponent<Main_GUI>().Energy = 10;
		Camera.main.GetComponent<Main_GUI>().Ready_To_Build = false;
		
		Camera.main.GetComponent<Dialog_Window>().Time_On_Level = 0f;
		Camera.main.GetComponent<Dialog_Window>().Energy_Gained = 0;
		
		// A restart during the tutorial ends the tutorial and opens the main menu; any other
		// restart goes to battle preparation.
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial) {
			Camera.main.GetComponent<Dialog_Window>().Dialog_Bool = false;
			Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number = 0;
			Camera.main.GetComponent<Dialog_Window>().Tutorial = false;
			Camera.main.GetComponent<Main_Menu>().Main_Menu_Active = true;
		}else{
			Camera.main.GetComponent<Main_Menu>().Prepaire_To_Battle = true;
		}
		
		// Button_Pressed and all eight Ship_Type slots get the same value, 48.
		Camera.main.GetComponent<Upgrade_window>().Button_Pressed = 48;
		for (int i = 0; i < 8; i++) {
			Camera.main.GetComponent<Main_GUI>().Ship_Type[i] = 48;
		}
		
		// Unity's Destroy takes effect after the current update, so these objects still exist
		// while Random_Level runs below.
		AllShips = GameObject.FindGameObjectsWithTag("Ship");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Energy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Player");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Enemy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Explosion");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = new GameObject[0];
		Camera.main.GetComponent<Main_Menu>().Annulate_Ship_Cells();
		Camera.main.GetComponent<Ship_Choise_Script>().Change_Folder_Start_Position();
		Camera.main.GetComponent<Ship_Choise_Script>().scrollPosition = new Vector2 (0,0);
		Camera.main.GetComponent<Level_Main>().Random_Level();
		// Pause is cleared without Pause_Off, because the objects whose scripts Pause_Off would
		// enable were destroyed above.
		Pause = false;
	}
	
	/// <summary>
	/// Performs the same reset as Reset_Parameters but always returns to the main menu. It leaves
	/// Ready_To_Build, the ship cells, the ship choice scroll and Random_Level untouched.
	/// </summary>
	void Reset_Parameters_To_Main_Menu ()
	{
		Camera.main.GetComponent<Level_Main>().Level_Begin = false;
		Camera.main.GetComponent<Main_Menu>().Fight_Active = false;
		Camera.main.GetComponent<Main_Menu>().Interface = false;
		Camera.main.GetComponent<Level_Main>().enabled = true;
		Camera.main.GetComponent<Interface_script>().enabled = true;
		Camera.main.GetComponent<Main_GUI>().enabled = true;
		Camera.main.GetComponent<Level_Main>().step = 0;
		Camera.main.GetComponent<Level_Main>().Enemies_Killed = 0;
		Camera.main.GetComponent<Level_Main>().main_ship = 0;
		Camera.main.GetComponent<Level_Main>().boss = 0;
		Camera.main.GetComponent<Level_Main>().Hostages_Total = 0;
		Camera.main.GetComponent<Level_Main>().Time_Alive = 0;
		for (int i = 0; i < 35; i++) {
			Camera.main.GetComponent<Main_GUI>().Button_Active[i] = false;
		}
		for (int i = 0; i < 35; i++) {
			Camera.main.GetComponent<Level_Main>().Button_Active[i] = false;
		}
		Camera.main.GetComponent<Main_GUI>().Energy = 10;
		Camera.main.GetComponent<Dialog_Window>().Time_On_Level = 0f;
		Camera.main.GetComponent<Dialog_Window>().Energy_Gained = 0;
		
		// Only the tutorial flags depend on this test; Main_Menu_Active is set in both cases.
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial) {
			Camera.main.GetComponent<Dialog_Window>().Dialog_Bool = false;
			Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number = 0;
			Camera.main.GetComponent<Dialog_Window>().Tutorial = false;
		}
		Camera.main.GetComponent<Main_Menu>().Main_Menu_Active = true;
		
		Camera.main.GetComponent<Upgrade_window>().Button_Pressed = 48;
		for (int i = 0; i < 8; i++) {
			Camera.main.GetComponent<Main_GUI>().Ship_Type[i] = 48;
		}
		AllShips = GameObject.FindGameObjectsWithTag("Ship");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Energy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Enemy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Player");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Ammo_Enemy");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = GameObject.FindGameObjectsWithTag("Explosion");
		foreach (GameObject Ship in AllShips) {
			Destroy(Ship);
			}
		AllShips = new GameObject[0];
		Pause = false;
	}
}
