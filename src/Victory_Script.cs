using UnityEngine;


public class Victory_Script : MonoBehaviour 
{
	public GUIStyle GUI_Victory;		//to set width and stuff
	public Rect Label_Position;			//to set background position
	/// <summary>
	/// Counts up from its inspector value toward 7 seconds, so a nonzero start shortens the banner
	/// time.
	/// </summary>
	public float Time_To_Destroy;		//Time of on-screen mess should be shown
	public GameObject[] AllShips;		//Array of ships with tags
	public GameObject[] AllEnergy;

	// Use this for initialization
	void Start()
	{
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
		GUI.Label(Label_Position, Local.Victory, GUI_Victory);	//showing the victory label
	}

	void Calculate_Grow()
	{	//While victory banner is small
		// Screen.width/2 is integer division. Once the width passes it, growth and re-centering
		// stop for good.
		if(Label_Position.width<=Screen.width/2)
		{	//Grow the banner
			// Growth is exponential: each frame multiplies both sides by 1+deltaTime, so the 2:1
			// ratio set in Start holds and the size roughly doubles every 0.7 s. For example,
			// going from width 2 to 960 on a 1920-wide screen takes about 6.2 s.
			Label_Position.width+=Label_Position.width*Time.deltaTime;
			Label_Position.height+=Label_Position.height*Time.deltaTime;
			
			//Set it's position
			Label_Position.x=(Screen.width/2)-(Label_Position.width/2);
			Label_Position.y=(Screen.height/2)-(Label_Position.height/2);
		}
		
		//Set the font size for current banner size
		GUI_Victory.fontSize=Mathf.RoundToInt(Label_Position.height/2);
	}

	void Calculate_Distruction()
	{	//Increase calculation timer
		Time_To_Destroy+=Time.deltaTime;
		
		//If we made it
		if(Time_To_Destroy>=7)
		{
			//Destroy Ours
			AllShips=GameObject.FindGameObjectsWithTag("Ship");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Destroy energy
			AllShips=GameObject.FindGameObjectsWithTag("Energy");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Destroy our Ammo
			AllShips=GameObject.FindGameObjectsWithTag("Ammo_Player");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Destroy Enemy Ammo
			AllShips=GameObject.FindGameObjectsWithTag("Ammo_Enemy");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Destroy enemy
			AllShips=GameObject.FindGameObjectsWithTag("Enemy");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Destroy Explosions
			AllShips=GameObject.FindGameObjectsWithTag("Explosion");
			foreach(GameObject Ship in AllShips)
			{
				Destroy(Ship);
			}
			
			//Clean array
			AllShips=new GameObject[0];
			
			//Set dealogue text
			Camera.main.GetComponent<Dialog_Window>().Planet_Name=Camera.main.GetComponent<Level_Main>().Planet_Name;
			// Stats must be copied to the dialog before Level_Main zeroes them below.
			Camera.main.GetComponent<Dialog_Window>().Enemies_Killed=Camera.main.GetComponent<Level_Main>().Enemies_Killed;
			
			//Level count +1
			Camera.main.GetComponent<Level_Main>().Level_Count++;

			//Reset the timer
			Camera.main.GetComponent<Level_Main>().step=0;
			
			//Zero statistics
			Camera.main.GetComponent<Level_Main>().Enemies_Killed=0;
			Camera.main.GetComponent<Level_Main>().main_ship=0;
			Camera.main.GetComponent<Level_Main>().boss=0;
			Camera.main.GetComponent<Level_Main>().Hostages_Total=0;
			Camera.main.GetComponent<Level_Main>().Time_Alive=0;
			
			//Reset level
			for (int i=0; i<35; i++)
			{
				// Assumes each array holds at least 35 entries (8 for Ship_Type), or this throws.
				Camera.main.GetComponent<Main_GUI>().Button_Active[i]=false;
			}
			for (int i=0; i<35; i++)
			{
				Camera.main.GetComponent<Level_Main>().Button_Active[i]=false;
			}
			for(int i=0; i<8; i++)
			{
				Camera.main.GetComponent<Main_GUI>().Ship_Type[i]=48;
			}
			Camera.main.GetComponent<Main_GUI>().Energy=Camera.main.GetComponent<Level_Main>().Energy_Production;

			//If this is not a tutorial
			if(!Camera.main.GetComponent<Dialog_Window>().Tutorial)
			{
				Camera.main.GetComponent<Dialog_Window>().Dialog_Bool=true;		//show text 
			}

			//Add point
			if(!Camera.main.GetComponent<Dialog_Window>().Tutorial)
			{
				Camera.main.GetComponent<Upgrade_window>().Alien_Points+=1;
			}
			
			Camera.main.GetComponent<Upgrade_window>().Button_Pressed =48;	//reset upgrade button
			Camera.main.GetComponent<Save_Load_Script>().Save();			//save the game 

			Camera.main.GetComponent<Level_Main>().Victory_Bool =false;		//hide victory banner
			
			if(Camera.main.GetComponent<Dialog_Window>().Tutorial)
			{
				Camera.main.GetComponent<Dialog_Window>().Tutorial=false;	//Do not show tutorial at menu
				Camera.main.GetComponent<Main_Menu>().Statistics =true;		//show statistics window
			}
			
			// Destruction is deferred to the end of the frame, so this block runs only once.
			Destroy(gameObject);											//Destroy self
		}
	}
}
