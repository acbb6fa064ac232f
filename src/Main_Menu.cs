/*
 * Drives the menu screens through public bool flags on this component; other scripts set and clear
 * these flags to move between screens. The main menu leads to the star map, options or profiles.
 * On a first run with Level_Count at 0, the star-map button starts the tutorial dialog instead.
 * The star map shows the planet and level and leads to upgrades or battle preparation. Preparing
 * for battle runs a fixed sequence of setup calls on other camera components. Each frame the
 * planet texture is chosen from the level count.
 */
using UnityEngine;

public class Main_Menu : MonoBehaviour {
	
	public GUIStyle  GUI_Title, GUI_Background, GUI_Planet,  GUI_Button, GUI_Level, GUI_Upgrade_Button;
	public Texture2D[] Planets_Background;
	
	public Color Buttons_Color;
	private float Button_height;
	/// <summary>
	/// Screen flags; the OnGUI methods of this and other components each draw only while their flag
	/// is set.
	/// </summary>
	public bool Main_Menu_Active, Space_Active, Fight_Active, Prepaire_To_Battle, Upgrade_Window;
	public bool Interface, Profiles_List, Profile_Creation, Options, Statistics;
	public bool Language_Choise;
	
	public int Language_Way;
	
	public GameObject Planet;
	// Use this for initialization
	void Start () {
		// Font sizes below come from Screen.height using integer halving. At 720 the title is 144,
		// the level text 80 and the button height 72.
		Screen.SetResolution(1280,720,false);
		GUI_Title.fontSize = Mathf.RoundToInt(Screen.height / 2 / 2.5f);
		GUI_Level.fontSize = Mathf.RoundToInt(Screen.height / 2 / 4.5f);
		Button_height = (Screen.height - Screen.height / 2)/5;
		GUI_Button.fontSize = Mathf.RoundToInt(Button_height);
	}
	
	// Update is called once per frame
	void Update () {
		
		Calculate_Planet_Background();
		}
	
	void OnGUI()
	{	
		
		Localization Loc = Camera.main.GetComponent<Localization>();
		GUI.depth = 3;
		if ( Main_Menu_Active)
		{
			GUI.Label( new Rect(0, Screen.height - Screen.height / 10, Screen.width, Screen.height/10), Loc.Main_Title_Profiles  + ": "+ Camera.main.GetComponent<Save_Load_Script>().Profile_Name, Camera.main.GetComponent<Upgrade_window>().GUI_Upgrade_Text );
			
			GUI.Label( new Rect(Screen.width /4 , 0 , Screen.width / 2, Screen.height/2 ), Loc.Title, GUI_Title);
			if (GUI.Button( new Rect(0 , Screen.height / 2, Screen.width,  Button_height)  , Loc.Main_Title_To_Stars,GUI_Button)) 
			{ 
				Main_Menu_Active =  false ;
				
				// A level count of 0 means no level has been played, so the tutorial opens at
				// dialog step 0 instead of the star map.
				if ( Camera.main.GetComponent<Level_Main>().Level_Count != 0)
				{	Space_Active = true; }
				if ( Camera.main.GetComponent<Level_Main>().Level_Count == 0)
				{	
					Camera.main.GetComponent<Dialog_Window>().Tutorial = true;
					Camera.main.GetComponent<Dialog_Window>().Dialog_Bool = true;
					Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number = 0;
					Camera.main.GetComponent<Dialog_Window>().Where_You_Came_Here_From = 1;
					Camera.main.GetComponent<Ship_Choise_Script>().Change_Folder_Start_Position();
				}
			}
			
			if (GUI.Button( new Rect(0 , Screen.height / 2 + Button_height  , Screen.width,  Button_height) , Loc.Main_Title_Options ,GUI_Button)) 
			{ Main_Menu_Active =  false ; Options = true; }
			
			if (GUI.Button( new Rect(0 , Screen.height / 2 + Button_height * 2  , Screen.width,  Button_height) , Loc.Main_Title_Profiles ,GUI_Button)) 
			{ Main_Menu_Active =  false ; Profiles_List = true;  Camera.main.GetComponent<Save_Load_Script>().Calculate_Lines_Profile(); }
			
		}
		if (Space_Active)
		{
			GUI.Label( new Rect(Screen.width /4 , 0 , Screen.width / 2, Screen.height/4 ),Camera.main.GetComponent<Level_Main>().Planet_Name , GUI_Title);
			GUI.Label( new Rect(Screen.width /4 , Screen.height/4 , Screen.width / 2, Screen.height/6 ),Loc.Space_Level + " " +Camera.main.GetComponent<Level_Main>().Level_Count, GUI_Level);
			
			
			// Square upgrade button in the bottom-right corner, sized Screen.height / 7.
			if (GUI.Button(new Rect(Screen.width - Screen.height / 7, Screen.height - Screen.height / 7 , Screen.height / 7, Screen.height / 7), string.Empty , GUI_Upgrade_Button ))
			{
				Space_Active = false;
				Upgrade_Window = true;
			}
			
			
			
			// Ship cells are reset before the level is randomised and its type and goals are
			// computed. That order lets the level type's effects be applied later, such as the
			// forced first-cell type in Main_GUI.Update.
			if (GUI.Button( new Rect(0 , Screen.height / 2,  Screen.width, Screen.height/4), Loc.Space_Prepare_To_Battle, GUI_Level ))
			{ 
				
				Space_Active = false; Camera.main.GetComponent<Dialog_Window>().Dialog_Bool = true; 
				Camera.main.GetComponent<Dialog_Window>().Calculate_Dialog_Line();
				Annulate_Ship_Cells();
				Camera.main.GetComponent<Ship_Choise_Script>().Change_Folder_Start_Position();
				Camera.main.GetComponent<Ship_Choise_Script>().scrollPosition = new Vector2(0,0);
				Camera.main.GetComponent<Level_Main>().Random_Level();
				Camera.main.GetComponent<Ship_Choise_Script>().Calculate_Ship_Information();
				Camera.main.GetComponent<Level_Main>().Level_Type_Calculation();
				Camera.main.GetComponent<Level_Main>().Calculate_Goals();
			} 
			
			if ( GUI.Button( new Rect (0, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7), string.Empty , Camera.main.GetComponent<Upgrade_window>().GUI_Back_Button ))
			{
				Space_Active = false;
				Main_Menu_Active = true;
			}
		}
		
	}
	
	
	
	
	/// <summary>
	/// Sets every active ship cell to type 48 so a new battle starts with empty cells.
	/// </summary>
	public void Annulate_Ship_Cells()
	{
		Main_GUI M_G = Camera.main.GetComponent<Main_GUI>(); Ship_Choise_Script S_Ch_S = Camera.main.GetComponent<Ship_Choise_Script>();
		
		for (int i = 0; i < S_Ch_S.Cells_Total; i++)
		{
			M_G.Ship_Type[i] = 48;
		}
	}
	
	
	/// <summary>
	/// Runs every frame: level counts 1 to 50 use Planets_Background[count - 1], and 0 uses the
	/// last entry. Any other count leaves the current texture unchanged.
	/// </summary>
	void Calculate_Planet_Background()
	{
		Level_Main Level_M = Camera.main.GetComponent<Level_Main>();
		
		
		for (int i = 0; i < 50; i++)
		{
			if (Level_M.Level_Count == i + 1)
			{
				Planet.renderer.material.mainTexture = Planets_Background[i];
			}
		}
		
		if (Level_M.Level_Count == 0)
		{
			Planet.renderer.material.mainTexture = Planets_Background[49];
		}
		
	}
	
	
}
