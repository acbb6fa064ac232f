using UnityEngine;


public class Defeat_Script : MonoBehaviour 
{
	public GUIStyle GUI_Defeat;			//to set width and stuff
	public Rect Label_Position;			//to set background position
	public float Time_To_Destroy;		//Time of on-screen mess should be shown
	public GameObject[] AllShips;		//Array of objects with tags

	// Use this for initialization
	void Start()
	{
		// The banner starts at 2x1 because the growth below scales by the banner's own size; from
		// zero it would never grow.
		Label_Position.width=2;
		Label_Position.height=1;
	}
	
	// Update is called once per frame
	void Update()
	{
		Calculate_Grow();
		Calculate_Distruction();	//clear all objects from the "battle"
	}

	void OnGUI()
	{	//Pos:Title_2 Size:Big
		Localization Local = Camera.main.GetComponent<Localization>();
		
		GUI.depth=0;
		GUI.Label(Label_Position, Local.Defeat, GUI_Defeat);	//showing the defeat label
	}

	void Calculate_Grow()
	{	//While defeat banner is small
		// Growth and recentring stop once the width passes half the screen.
		if(Label_Position.width<=Screen.width/2)
		{	//Grow the banner
			// Adding size times deltaTime each frame grows the banner about e times per second.
			// Starting 2 wide, it reaches half of a 1920 px screen in about ln(480), roughly 6.2
			// s, before the 7 s cleanup.
			Label_Position.width+=Label_Position.width*Time.deltaTime;
			Label_Position.height+=Label_Position.height*Time.deltaTime;
			
			//Set it's position
			Label_Position.x=(Screen.width/2)-(Label_Position.width/2);
			Label_Position.y=(Screen.height/2)-(Label_Position.height/2);
		}
		
		//Set the font size for current banner size
		GUI_Defeat.fontSize=Mathf.RoundToInt(Label_Position.height/2);
	}

	void Calculate_Distruction()
	{	//Increase calculation timer
		Time_To_Destroy+=Time.deltaTime;
		
		//If we made it
		if(Time_To_Destroy>=7)
		{
			//Destroy ships, energy, ammo, enemies and explosions
			foreach(string Tag in new string[] {"Ship", "Energy", "Ammo_Player", "Ammo_Enemy", "Enemy", "Explosion"})
			{
				// AllShips holds only the current tag's objects, one tag at a time.
				AllShips=GameObject.FindGameObjectsWithTag(Tag);
				foreach(GameObject Ship in AllShips)
				{
					Destroy(Ship);
				}
			}
			
			//Clean array
			AllShips=new GameObject[0];

			//Reset the timer
			Camera.main.GetComponent<Level_Main>().step=0;
			
			//Zero statistics
			Camera.main.GetComponent<Level_Main>().Enemies_Killed=0;
			Camera.main.GetComponent<Level_Main>().main_ship=0;
			Camera.main.GetComponent<Level_Main>().boss=0;
			Camera.main.GetComponent<Level_Main>().Hostages_Total=0;
			Camera.main.GetComponent<Level_Main>().Time_Alive=0;
			Camera.main.GetComponent<Dialog_Window>().Time_On_Level=0f;
			Camera.main.GetComponent<Dialog_Window>().Energy_Gained=0;
			
			//Reset level
			for (int i=0; i<35; i++)
			{
				Camera.main.GetComponent<Main_GUI>().Button_Active[i]=false;
				Camera.main.GetComponent<Level_Main>().Button_Active[i]=false;
			}
			for(int i=0; i<8; i++)
			{
				Camera.main.GetComponent<Main_GUI>().Ship_Type[i]=48;
			}
			Camera.main.GetComponent<Main_GUI>().Energy=Camera.main.GetComponent<Level_Main>().Energy_Production;
			Camera.main.GetComponent<Main_GUI>().Ready_To_Build=false;
			
			Camera.main.GetComponent<Upgrade_window>().Button_Pressed =48;	//reset upgrade button
			Camera.main.GetComponent<Level_Main>().Defeat_Bool =false;		//hide defeat banner
			// Saving comes after the reset, so the saved state holds the cleared statistics and
			// level.
			Camera.main.GetComponent<Save_Load_Script>().Save();			//save the game 

			Camera.main.GetComponent<Main_Menu>().Space_Active =true;		//back to the level screen
			
			// Without this, the cleanup above would repeat every frame.
			Destroy(gameObject);											//Destroy self
		}
	}
}
