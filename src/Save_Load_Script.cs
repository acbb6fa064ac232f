/*
 * Manages player profiles as text files under the persistent data path: "Profiles" lists one
 * profile name per line, "Current Profile" holds the active name, and each profile has its own
 * file of saved progress. Start creates the two index files if they are missing, then either sends
 * the menu to language choice or loads the current profile. OnGUI draws the creation, list and
 * delete-confirmation screens, switched by flags on Main_Menu and by this class's own bool fields.
 * Save and Load use one fixed line order, so a change to one must be made in the other.
 */
using UnityEngine;
using System;
using System.IO;


public class Save_Load_Script : MonoBehaviour {
	public GUIStyle GUI_Text_Area;
	public GUIStyle GUI_Profile_Text;
	public GUIStyle GUI_Profile_Ram;

	public string Profile_Name;
	public string Profile_Name_Type;

	FileInfo f ;
	FileInfo f_1 ;

	public int Lines_Count;
	/// <summary>
	/// Start replaces this 100-slot array with an array read from the Profiles file, one entry per
	/// line, and Lines_Count follows that length.
	/// </summary>
	public string[] Profile_Names = new string[100];
	public string Profile_Chosen;
	public bool Delete_Chose_Bool;
	public bool Delete_Profile_Bool;
	public bool Profile_Ram_Bool;
	public Rect Profile_Ram_Rect;

	void Start() {
		// Sizes follow the seven-row grid that OnGUI lays out with Screen.height/7 in integer
		// division; a height of 700 gives rows of 100, a text font of 95 and a frame font of 80.
		GUI_Profile_Text .fontSize = (int) (Screen.height / 7 * 0.95f);
		GUI_Profile_Ram .fontSize = (int) (Screen.height / 7 * 0.8f);

		f  = new FileInfo (Application.persistentDataPath + "\\Current Profile");
		f_1  = new FileInfo (Application.persistentDataPath + "\\Profiles");
		// Creating empty files here lets the reader below and the later ReadAllLines calls open
		// them on the first run.
		if (f.Exists == false){
			StreamWriter f_w = f.CreateText();
			f_w.Close();
		}
		if (f_1.Exists == false){
			StreamWriter f_w = f_1.CreateText();
			f_w.Close();
		}

		StreamReader f_r_1 = new StreamReader(Application.persistentDataPath + "\\Current Profile");
		// ReadLine returns null on an empty file, so the test below checks for null as well as for
		// an empty string and "-1".
		Profile_Name = f_r_1.ReadLine();
		f_r_1.Close();

		Main_Menu mm = Camera.main.GetComponent<Main_Menu>();
		if (Profile_Name == string.Empty | Profile_Name == null | Profile_Name == "-1") {
			mm.Main_Menu_Active = false;
			mm.Language_Choise = true;
		} else {
			mm.Main_Menu_Active = true;
			Load();
		}
		Calculate_Lines_Profile ();
	}
	void Update() {
	}
	public void OnGUI(){
		Main_Menu MM = Camera.main.GetComponent<Main_Menu>();
		Localization loc = Camera.main.GetComponent<Localization>();

		if (Camera.main.GetComponent<Main_Menu>().Profile_Creation) {
			GUI.Label(new Rect(0,0,Screen.width,GUI_Profile_Text.fontSize * 2),loc.Creating_New_Profile,MM.GUI_Level);
			// The field accepts at most 11 characters.
			Profile_Name_Type = GUI.TextField(new Rect(Screen.width/2 - Screen.height/2,GUI_Profile_Text.fontSize * 2,Screen.height,Screen.height/7),Profile_Name_Type,11,GUI_Profile_Ram);
			// The button appears only for a non-empty name with no invalid file-name characters
			// whose file does not exist yet, so names such as "Profiles" or "Current Profile" are
			// refused because Start has created those files.
			if (Profile_Name_Type != string.Empty && Profile_Name_Type.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && !File.Exists(Application.persistentDataPath + "\\" + Profile_Name_Type) && GUI.Button(new Rect(Screen.width/2 - Screen.width/4,Screen.height/7 * 3,Screen.width/2,Screen.height/7),loc.Create_Profile,MM.GUI_Level)) {
				using (StreamWriter outputFile = new StreamWriter(Application.persistentDataPath + "\\Current Profile")){
					outputFile.WriteLine(Profile_Name_Type);
					outputFile.Close();
				}
				// The trailing newline keeps one name per line, which ReadAllLines and
				// DeleteLinesFromFile depend on.
				File.AppendAllText(Application.persistentDataPath + "\\Profiles",Profile_Name_Type + Environment.NewLine);
				f  = new FileInfo (Application.persistentDataPath + "\\" + Profile_Name_Type);
				StreamWriter f_w = f.CreateText();
				f_w.Close();
				
				Profile_Name = Profile_Name_Type;
				// The defaults are put into the components first so that Save writes them into the
				// new profile file; the language is not reset, so the one in use is saved.
				Load_Start_Settings ();
				Save ();
				MM.Main_Menu_Active = true;
				MM.Profile_Creation = false;
			}
		}

		if (Camera.main.GetComponent<Main_Menu>().Profiles_List) {
			GUI.Label(new Rect(0,0,Screen.width,Screen.height/7),loc.Main_Title_Profiles,MM.GUI_Title);

			for (int i = 0; i < Lines_Count; i++) {
				if (GUI.Button(new Rect(0, Screen.height/7 + Screen.height/7 * i, Screen.width, Screen.height/7), Profile_Names[i] ,GUI_Profile_Text)) {
					Profile_Chosen = Profile_Names[i];
					Delete_Chose_Bool = true;
					Profile_Ram_Bool = true;
					// The frame is a square as wide as the screen is tall, centred over the chosen
					// row; it is drawn after the buttons further down so it shows above them.
					Profile_Ram_Rect = new Rect(Screen.width/2 - Screen.height/2, Screen.height/7 + Screen.height/7 * i,Screen.height,Screen.height/7);
				}
			}
			if (Delete_Chose_Bool) {
				if(GUI.Button(new Rect(0,Screen.height/7 * 5,Screen.width/2,Screen.height/7),loc.Delete,MM.GUI_Level)){
					// Closing the list hands control to the confirmation block below, which stands
					// outside the Profiles_List check for that reason.
					Delete_Profile_Bool = true;
					Delete_Chose_Bool = false;
					MM.Profiles_List = false;
					Profile_Ram_Bool = false;
				}
				if(GUI.Button(new Rect(Screen.width/2,Screen.height/7 * 5,Screen.width/2,Screen.height/7),loc.Choise,MM.GUI_Level)){
					Profile_Name = Profile_Chosen;
					using (StreamWriter outputFile = new StreamWriter(Application.persistentDataPath + "\\Current Profile")){
						outputFile.WriteLine(Profile_Name);
						outputFile.Close();
					}
					Load();
					Delete_Chose_Bool = false;
					MM.Profiles_List = false;
					MM.Main_Menu_Active = true;
					Profile_Ram_Bool = false;
				}
			}
			if(GUI.Button(new Rect(Screen.height/7, Screen.height/7 * 6, Screen.width - Screen.height / 7 * 2, Screen.height/7),loc.Create_Profile,MM.GUI_Level)){
				MM.Profiles_List = false;
				MM.Profile_Creation = true;
				Profile_Name_Type = string.Empty;
			}
			if(GUI.Button(new Rect(0,Screen.height/7 * 6,Screen.height/7,Screen.height/7),string.Empty,Camera.main.GetComponent<Upgrade_window>().GUI_Back_Button)){
				MM.Profiles_List = false;
				MM.Main_Menu_Active = true;
				Profile_Ram_Bool = false;
			}
			if (Profile_Ram_Bool) {
				GUI.Label(Profile_Ram_Rect,string.Empty,GUI_Profile_Ram);
			}
		}

		if (Delete_Profile_Bool) {
			GUI.Label(new Rect(0,Screen.height/7,Screen.width,Screen.height/7),loc.Are_You_Sure_Delete + Profile_Chosen + "?",MM.GUI_Level);
			if (GUI.Button (new Rect (0, Screen.height/7 * 4, Screen.width / 2, Screen.height/7),loc.Yes,MM.GUI_Level)) {
				DeleteLinesFromFile(Profile_Chosen);
				File.Delete (Application.persistentDataPath + "\\" + Profile_Chosen);
				// Profile_Names still holds the list from before the deletion, so a length of 1
				// means the last profile was removed: the screen switches to creation and Current
				// Profile is cleared.
				if(Profile_Names.Length == 1){
					MM.Profile_Creation = true;
					Delete_Profile_Bool = false;
				using (StreamWriter outputFile = new StreamWriter(Application.persistentDataPath + "\\Current Profile")){
					outputFile.WriteLine(string.Empty);
					outputFile.Close();

					Profile_Name_Type = string.Empty;
					Profile_Name = string.Empty;
					Profile_Names = File.ReadAllLines(Application.persistentDataPath + "\\Profiles");
					Lines_Count = File.ReadAllLines(Application.persistentDataPath + "\\Profiles").Length;
				}
				}
				// The branch above has already re-read the list, so deleting the only profile
				// leaves length 0 and skips this block; with [A, B], deleting A re-reads [B],
				// makes B current and loads it.
				if(Profile_Names.Length > 1){
					MM.Profiles_List = true;
					Delete_Profile_Bool = false;
					Profile_Names = File.ReadAllLines(Application.persistentDataPath + "\\Profiles");
					Lines_Count = File.ReadAllLines(Application.persistentDataPath + "\\Profiles").Length;
					using (StreamWriter outputFile = new StreamWriter(Application.persistentDataPath + "\\Current Profile")){
						outputFile.WriteLine(Profile_Names[0]);
						outputFile.Close();
						Profile_Name = Profile_Names[0];
					}
					Load();
				}
			}
			if (GUI.Button (new Rect (Screen.width / 2, Screen.height / 7 * 4, Screen.width / 2, Screen.height/7),loc.No,MM.GUI_Level)) {
				MM.Profiles_List = true;
				Delete_Profile_Bool = false;
			}
		}
	}
	/// <summary>
	/// Rebuilds the Profiles file without every line that exactly matches the name, case included,
	/// so duplicate entries all go; each kept line is written back with a newline.
	/// </summary>
	public void DeleteLinesFromFile (string strLineToDelete)
	{
		string strFilePath = Application.persistentDataPath + "\\Profiles";
		string strSearch = strLineToDelete;
		
		StreamReader objReader = File.OpenText(strFilePath);
		string sLine = "";
		string sReturn = "";
		
		while (sLine != null)
		{
			sLine = objReader.ReadLine();
			
			if (sLine != null)
				if (sLine != strSearch)
					sReturn += sLine + Environment.NewLine;
		}
		
		objReader.Close();
		
		File.WriteAllText(strFilePath, sReturn);
	}
	/// <summary>
	/// Writes 94 lines: the level count, two totals, 35 ship types, 50 upgrade flags as
	/// "True"/"False", then points, energy, health, attack, volume and language.
	/// </summary>
	public void Save(){
		Level_Main lm = Camera.main.GetComponent<Level_Main>();
		Ship_Choise_Script mc = Camera.main.GetComponent<Ship_Choise_Script>();
		Upgrade_window Up = Camera.main.GetComponent<Upgrade_window>();
		Localization loc = Camera.main.GetComponent<Localization>();
		
		using (StreamWriter outputFile = new StreamWriter(Application.persistentDataPath + "\\" + Profile_Name)){
			outputFile.WriteLine(lm.Level_Count);
			outputFile.WriteLine(mc.Ships_Total);
			outputFile.WriteLine(mc.Cells_Total);
			for(int i = 0; i < 35;i ++){
				outputFile.WriteLine(mc.Ship_To_Choose_Type[i]);
			}
			for(int i = 0; i < 50;i ++){
				outputFile.WriteLine(Up.Upgrade_Done[i]);
			}
			outputFile.WriteLine(Up.Alien_Points);
			outputFile.WriteLine(lm.Energy_Production);	
			outputFile.WriteLine(lm.Main_Ship_Health);	
			outputFile.WriteLine(lm.Main_Ship_Atack);	
			outputFile.WriteLine(AudioListener.volume);
			outputFile.WriteLine(loc.Language);
			outputFile.Close();
		}
	}
	
	
	
	/// <summary>
	/// Reads lines in the order Save writes them; a missing or unparsable line throws partway,
	/// leaving the fields already assigned changed.
	/// </summary>
	public void Load(){
		Level_Main lm = Camera.main.GetComponent<Level_Main>();
		Ship_Choise_Script mc = Camera.main.GetComponent<Ship_Choise_Script>();
		Upgrade_window Up = Camera.main.GetComponent<Upgrade_window>();
		Localization loc = Camera.main.GetComponent<Localization>();
		
		using (StreamReader inputFile = new StreamReader(Application.persistentDataPath + "\\" + Profile_Name)){
			lm.Level_Count = int.Parse(inputFile.ReadLine());
			mc.Ships_Total = int.Parse(inputFile.ReadLine());
			mc.Cells_Total = int.Parse(inputFile.ReadLine());
			for(int i = 0; i < 35;i ++){
				mc.Ship_To_Choose_Type[i] = int.Parse(inputFile.ReadLine());
			}
			
			for(int i = 0; i < 50;i ++){
				Up.Upgrade_Done[i] = bool.Parse(inputFile.ReadLine());
			}
			Up.Alien_Points = int.Parse(inputFile.ReadLine());
			lm.Energy_Production = int.Parse(inputFile.ReadLine());
			lm.Main_Ship_Health = int.Parse(inputFile.ReadLine());
			lm.Main_Ship_Atack = int.Parse(inputFile.ReadLine());
			AudioListener.volume = float.Parse(inputFile.ReadLine());
			loc.Language = int.Parse(inputFile.ReadLine());
			inputFile.Close();
		}
	}
	public void Calculate_Lines_Profile(){
		Profile_Names = File.ReadAllLines(Application.persistentDataPath + "\\Profiles");
		// Reads the file a second time for the count, so Lines_Count equals the length of
		// Profile_Names.
		Lines_Count = File.ReadAllLines(Application.persistentDataPath + "\\Profiles").Length;
	}

	/// <summary>
	/// Sets the starting values for a new profile: level 0, one ship and one cell, no ship types or
	/// upgrades, 0 points, energy 5, health 50, attack 5 and full volume.
	/// </summary>
	void Load_Start_Settings(){

		Level_Main lm = Camera.main.GetComponent<Level_Main>();
		Ship_Choise_Script mc = Camera.main.GetComponent<Ship_Choise_Script>();
		Upgrade_window Up = Camera.main.GetComponent<Upgrade_window>();

		lm.Level_Count = 0;
		mc.Ships_Total = 1;
		mc.Cells_Total = 1;
		for(int i = 0; i < 35;i ++){
			mc.Ship_To_Choose_Type[i] = 0;
		}
		for(int i = 0; i < 50;i ++){
			Up.Upgrade_Done[i] = false;
		}
		Up.Alien_Points = 0;
		lm.Energy_Production = 5;
		lm. Main_Ship_Health = 50;
		lm.Main_Ship_Atack = 5;
		AudioListener.volume = 1f;
	}


}
