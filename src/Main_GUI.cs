/*
 * Runs the in-battle ship-building bar: each frame it resolves the selected ship type into a
 * prefab, an energy cost or a shield strength, and it shows or hides the on-field placement
 * markers. During a fight, OnGUI draws one button per ship cell. A click selects that cell's type
 * and sets Ready_To_Build. Create_Players_Ship then spawns the prefab chosen by
 * Ship_Building_Calculation at the marker whose index is in Field_Pressed. Shared state
 * (Fight_Active, tutorial step, level type, victory and defeat flags) is read from components on
 * the main camera.
 */
using UnityEngine;

public class Main_GUI : MonoBehaviour {
	
	public GUIStyle[] GUI_Ship_Type = new GUIStyle[35];
	public GUIStyle GUI_Background, GUI_Ships, GUI_Contur, GUI_Ship_1;
	public GUIStyle GUI_Player_Health, GUI_Enemy_Health;
	Rect Build_Ship;
	public Rect[] Button_To_Build = new Rect[8];
	public Rect Ship_Position;
	public int Field_Pressed, Shield_Power ;
	public bool Ready_To_Build;
	/// <summary>
	/// Ship type shown in each build cell; it indexes both Ship and GUI_Ship_Type.
	/// </summary>
	public int[] Ship_Type = new int[8];
	public int Ship_Want_To_Create, Boss_Ship_Type;
	public GameObject Ship_To_Create, Boss_Ship_To_Create;
	public GameObject[] Ship;
	public GameObject[] Boss_Ship;
	
	public int Energy, Energy_For_Ship;
	
	public GameObject Main_Ship;
	private int Player_health;
	
	public GameObject[] Player_Ships, Enemies, Ammo_Player, Ammo_Enemy;
	
	public bool[] Button_Active = new bool[35];
	
	/// <summary>
	/// Marker objects, one per field, whose renderers Calculate_Button_Active toggles and whose
	/// positions Create_Players_Ship uses as spawn rows.
	/// </summary>
	public GameObject[] Buttons_Active  = new GameObject[35];
	
	public int[] Line  = new int[5];
	public int[] Line_Player = new int[5];
	
	public int MAIN_SHIP_Health_Current;
	public int MAIN_SHIP_Health_Max;
	
	public bool boss_ship_dead;
	public Sprite[] Shield_Icon;
	// Use this for initialization
	void Start () {
		// The button rectangles are computed once here, so they keep the layout of the screen size
		// at startup.
		Rect_Calculation();
		Ship_Building_Calculation();
	}
	
	// Update is called once per frame
	void Update () {
		Ship_Building_Calculation();
		Calculate_Button_Active();
		// On level types 2, 5, 8 and 10 the first cell is forced to type 50 every frame, which
		// Ship_Building_Calculation maps to prefab Ship[36].
		if (Camera.main.GetComponent<Level_Main>().Level_Type == 2 || Camera.main.GetComponent<Level_Main>().Level_Type == 5
			|| Camera.main.GetComponent<Level_Main>().Level_Type == 8 || Camera.main.GetComponent<Level_Main>().Level_Type == 10){
			Ship_Type[0] = 50;
		}
		
	}
	void OnGUI()
	{		
		Ship_Choise_Script S_Script = Camera.main.GetComponent<Ship_Choise_Script>();
		Main_Menu M_M = Camera.main.GetComponent<Main_Menu>();
		// Build buttons exist only while a fight is active.
		if (M_M.Fight_Active)
		{
			
			GUI.depth = 2;
			
			// Highlight frame drawn at the last clicked cell; a click moves it by copying that
			// cell's rectangle.
			GUI.Label (S_Script.Icon_Folder_Position, string.Empty , S_Script.GUI_Icon_Folder );
			
			
			for (int i = 0; i < S_Script.Cells_Total; i++)
			{
				// Because | binds tighter than &&, a click counts only if the ship costs no more
				// than the current Energy and either no tutorial is running or the tutorial is at
				// dialog step 14.
				if(GUI.Button(Button_To_Build[i],string.Empty, GUI_Ship_Type[Ship_Type[i]] ) 
				   && Ship[Ship_Type[i]].GetComponent<Ship_parameters>().Energy_To_Build <= Energy && !Camera.main.GetComponent<Dialog_Window>().Tutorial| Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number == 14)
				{
					

					
					
					S_Script.Icon_Folder_Position = Button_To_Build[i];
					// Clicking the already selected type toggles build mode. The inequality test
					// below then fails because the type is unchanged, so the two branches never
					// both run.
					if (Ship_Want_To_Create == Ship_Type[i])
					{
						Ready_To_Build = !Ready_To_Build;
					}
					
					if (Ship_Want_To_Create != Ship_Type[i])												
					{
						Ready_To_Build = true;
						Ship_Want_To_Create = Ship_Type[i];
						// Recomputed at once so Ship_To_Create and Energy_For_Ship match the new
						// choice within the same frame.
						Ship_Building_Calculation();
					}
				}
				
				// Ships the player cannot afford get a second button drawn over the cell with the
				// style at index 35.
				if (Ship[Ship_Type[i]].GetComponent<Ship_parameters>().Energy_To_Build > Energy & M_M.Fight_Active == true)
				{
					GUI.Button(Button_To_Build[i],string.Empty, GUI_Ship_Type[35] );
				}
				
				
				
			}
		}
		
		
	}
	
	/// <summary>
	/// Destroys tagged objects that have left the play area: player ships and player ammo past the
	/// right screen edge, enemies left of x = -50 and enemy ammo at or left of x = -80.
	/// </summary>
	void Calculate_ships_distruction()
	{
		Player_Ships = GameObject.FindGameObjectsWithTag("Ship");
		Enemies = GameObject.FindGameObjectsWithTag("Enemy");
		Ammo_Player = GameObject.FindGameObjectsWithTag("Ammo_Player");
		Ammo_Enemy = GameObject.FindGameObjectsWithTag("Ammo_Enemy");
		
		
		foreach (GameObject Ship in Player_Ships)
		{
			if (Ship.GetComponent<Ship_parameters>().Ship_Position.x > Screen.width)
			{
				Destroy(Ship );
				}
			
			
			}
		
		foreach (GameObject Enemy in Enemies)
		{
			if (Enemy.GetComponent<Enemy_parameters>().Ship_Position.x < -50)
			{
				Destroy(Enemy );
				
				
				} 
				
			}
		
		foreach (GameObject Ammo in Ammo_Player )
		{
			if (Ammo.GetComponent<Ammunition_Parameters>().Ammo_Position.x > Screen.width)
			{
				Destroy(Ammo );
				
				
				} 
				
			}
		
		foreach (GameObject Ammo in Ammo_Enemy )
		{
			if (Ammo.GetComponent<Ammunition_Parameters_Enemy>().Ammo_Position.x <= -80)
			{
				Destroy(Ammo );
				
				
				} 
				
			}
		
		
}
	
	/// <summary>
	/// Maps Ship_Want_To_Create to an action. Types 0 to 20 select Ship[i] and its Energy_To_Build.
	/// Types 21, 22, 24, 26 and 29 set Shield_Power to 5, 10, 15, 20 and 30, leaving the previous
	/// prefab in place. Types 23, 25, 27, 28 and 30 to 33 select Ship[type]. Type 50 selects
	/// Ship[36]. The boss prefab is picked from Boss_Ship_Type in the same loop, but only for
	/// values 0 to 20.
	/// </summary>
	void Ship_Building_Calculation()
	{
		for (int i=0; i < 21; i++)
		{
			
			
			if (Ship_Want_To_Create == i)
			{
				Ship_To_Create = Ship[i];
				Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
				Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
			}
			
			if (Boss_Ship_Type == i)
			{
				Boss_Ship_To_Create = Boss_Ship[i];
			}
		}
		

		if (Ship_Want_To_Create == 21)
		{
			Shield_Power = 5;
		}
		
		if (Ship_Want_To_Create == 22)
		{
			Shield_Power = 10;
		}
		
		if (Ship_Want_To_Create == 23)
		{
			Ship_To_Create = Ship[23];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		if (Ship_Want_To_Create == 24)
		{
			Shield_Power = 15;
		}
		
		if (Ship_Want_To_Create == 25)
		{
			Ship_To_Create = Ship[25];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		if (Ship_Want_To_Create == 26)
		{
			Shield_Power = 20;
		}
		
		if (Ship_Want_To_Create == 27)
		{
			Ship_To_Create = Ship[27];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		
		
		
		if (Ship_Want_To_Create == 28)
		{
			Ship_To_Create = Ship[28];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		} 
		
		if (Ship_Want_To_Create == 29)
		{
			Shield_Power = 30;
		}
		
		if (Ship_Want_To_Create == 30)
		{
			Ship_To_Create = Ship[30];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		if (Ship_Want_To_Create == 31)
		{
			Ship_To_Create = Ship[31];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		if (Ship_Want_To_Create == 32)
		{
			Ship_To_Create = Ship[32];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		if (Ship_Want_To_Create == 33)
		{
			Ship_To_Create = Ship[33];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
		
		// Type 50 is the value forced into the first cell on some level types.
		if (Ship_Want_To_Create == 50)
		{
			Ship_To_Create = Ship[36];
			Ship_parameters Ship_Parameters_For_Energy = Ship_To_Create.GetComponent<Ship_parameters>();
            Energy_For_Ship = Ship_Parameters_For_Energy.Energy_To_Build;
		}
	}
	
	
	
	void Main_Interface (int id)
	{
		
		
		
	}
	
	
	
	/// <summary>
	/// Needs Ship_To_Create to have been set by Ship_Building_Calculation and Field_Pressed to be a
	/// valid Buttons_Active index.
	/// </summary>
	public void Create_Players_Ship()
	{
		int Pressed_Field = Field_Pressed;
		
		GameObject Homeless_Ship  =  (GameObject)Instantiate (Ship_To_Create);
		Ship_parameters Homeless_Ship_Parameters = Homeless_Ship.GetComponent<Ship_parameters>();
		
		
		
		// The ship spawns at x = -7 on the field's row and gets the field's own position as its
		// start position.
		Homeless_Ship.transform.position = new Vector3( -7, Buttons_Active[Pressed_Field].transform.position.y, -2);
		Homeless_Ship_Parameters.Ship_Start_Position = new Vector3( Buttons_Active[Pressed_Field].transform.position.x, Buttons_Active[Pressed_Field].transform.position.y, -2);
		
		Homeless_Ship_Parameters.Field = Pressed_Field;
		
	}
	
	/// <summary>
	/// Lays out eight square cells of side Screen.height / 7 (integer division) along the bottom
	/// row, alternating outward from the screen centre. At 1280x720 the side is 102 and y is 612.
	/// Cell 0 sits at x 538, cell 1 at 640, cell 2 at 436 and cell 3 at 742.
	/// </summary>
	void Rect_Calculation()
	{
		
		Button_To_Build[0] =  new Rect(Screen.width / 2 - Screen.height / 7 , Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[1] =  new Rect(Screen.width / 2 , Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[2] =  new Rect(Screen.width / 2 - Screen.height / 7 * 2, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[3] =  new Rect(Screen.width / 2 + Screen.height / 7 , Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[4] =  new Rect(Screen.width / 2 - Screen.height / 7 * 3, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[5] =  new Rect(Screen.width / 2 + Screen.height / 7 * 2, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[6] =  new Rect(Screen.width / 2 - Screen.height / 7 * 4, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
		Button_To_Build[7] =  new Rect(Screen.width / 2 + Screen.height / 7 * 3, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7);
	}
	
	
	public void Calculate_Button_Active()
	{
		Main_Menu M_M = Camera.main.GetComponent<Main_Menu>();
		Level_Main Level_M = Camera.main.GetComponent<Level_Main>();
		
		for (int i = 0; i < 35; i++)
		{
			// & and | bind before && and ||, so a marker is visible only when build mode is on, a
			// fight is active, its Button_Active entry is false, and neither victory nor defeat is
			// set. Every other case hides it.
			if (Button_Active[i] == true & Ready_To_Build == true & M_M.Fight_Active == true | Ready_To_Build == true & !M_M.Fight_Active  | !Ready_To_Build ||  !M_M.Fight_Active || Level_M.Victory_Bool == true || Level_M.Defeat_Bool == true)
			{
				
				Buttons_Active[i].renderer.enabled = false;
			}
			else
			{
				
				Buttons_Active[i].renderer.enabled = true;
			}
		}
		
	}
	
}
