/*
 * Runs one battle level. Each frame it tracks boss health and survival time, spawns enemy waves on
 * a timer, creates the enemy mother ship and the player's main ship once, and checks win and loss
 * conditions that depend on Level_Type. Spawning runs Update, then Calculate_Spawn_Pause, then
 * Create_Enemys_Ship, then Random_Level, with step selecting the difficulty band. State is shared
 * with components on the main camera (Dialog_Window tutorial flags, Main_GUI energy and main ship,
 * Main_Menu fight flags) and with the Level_script on Level_Now. Level_Type_Calculation and
 * Calculate_Goals set the type and targets from Level_Count.
 */
using UnityEngine;

public class Level_Main : MonoBehaviour
{

    public int Level_Count;
    public GameObject Level_Now;
    public GameObject[] Level;
    public bool Level_Begin;
    private float Time_Between_Spawn;
    /// <summary>
    /// Number of spawn ticks so far. Calculate_Spawn_Pause stops raising it once it reaches
    /// Level_Count*5, and Random_Level compares it against the band thresholds.
    /// </summary>
    public int step;
    public GameObject[] Enemy;
    public GameObject Boss; 
    public GameObject Mother_Ship_Boss;
    public string Planet_Name;
    /// <summary>
    /// Along with main_ship, a once-only guard. Both go from 0 to 1 when the ships are created, so
    /// Update never spawns them twice.
    /// </summary>
    public int boss;
    public int main_ship;
    public float Time_Total;
    public int Enemie_To_Kill;
    public int Enemies_Killed;
    /// <summary>
    /// Occupancy flags per placement field. Only static enemies mark their field, and a marked
    /// field makes Create_Enemys_Ship pick another one.
    /// </summary>
    public bool[] Button_Active = new bool[35];
    public GameObject Victory; 
    public GameObject Defeat;
    /// <summary>
    /// Victory_To_Make and Defeat_To_Make latch to 1 after their window is created, so each result
    /// window appears at most once.
    /// </summary>
    public int Victory_To_Make;
    public int Defeat_To_Make;
    GameObject[] AllShips;
    public int Energy_Production;
    public int Main_Ship_Health;
    public int Main_Ship_Atack;
    public bool Victory_Bool;
    public bool Defeat_Bool;
    public bool Create_Tutorial_Ship;
    public float pause;
    public int ship_type;
    public int first_grenze;
    public int second_grenze;
    public int third_grenze;
    public int lvl_count_1;
    public int lvl_count_2;
    public int lvl_count_3;
    public GameObject[] All_Ships;
    public int Level_Type;
    public int Energy_To_Get;
    public int Hostages_To_Get;
    public int Hostages_Total;
    public float Time_Alive;
    public float Time_To_Stay_Alive;
    public int Boss_Health;
/// Types of Levels/////
/// 0 - Simple level - Destroy all
/// 1 - Gather Energy - Destroy all
/// 2 - Gather hostages - Destroy all
/// 3 - Destroy boss
/// 4 - No ennemies & No ressource - Stay alive
/// 5 - Kill all & Get Hostages & Gather Energy
/// 6 - Destroy boss & Gather Energy
/// 7 - Stay alive & Gather Energy
/// 8 - Hostages & Stay alive
/// 9 - Destroy boss & Stay alive
/// 10 - Hostages & Destroy boss

// Use this for initialization
void Start () {
	Energy_Production = 5;
	Main_Ship_Health = 50;
	Main_Ship_Atack = 5;
	Count_Level_Type ();
}



// Update is called once per frame
void Update ()
{///Boss/////		
	// Boss_Health drops to 0 once the Boss object is destroyed, which is what the boss-kill
	// conditions in Calculate_Level_End test.
	if (Boss!=null)
	{
			Boss_Health = Boss.GetComponent<Enemy_parameters>().Health;
	}
	else
	{
			Boss_Health = 0;
	}


	if (Camera.main.GetComponent<Main_Menu> ().Fight_Active) 
	{
		Time_Alive += Time.deltaTime;
	}

Level_script scr_lvl = Level_Now.GetComponent<Level_script> ();
Dialog_Window scr_dial = Camera.main.GetComponent<Dialog_Window> ();
		///Stop_Waves_Coming///
		if (step>=Level_Count*5 & scr_dial.Tutorial == false & Level_Type!=4 & Level_Type!=3 & Level_Type!=5 & Level_Type!=6 & Level_Type!=7 & Level_Type!=8 & Level_Type!=9 & Level_Type!=10) 
		{
			Level_Begin = false;
		}
		///Calculate Pause & Create Ships///
		if (Level_Begin == true) 
		{
			// In the tutorial, spawning runs only while dialog step 16 is showing.
			if ((Camera.main.GetComponent<Dialog_Window> ().Tutorial == false) || (Camera.main.GetComponent<Dialog_Window> ().Tutorial_Dialog_String_Number == 16)) 
			{
				Calculate_Spawn_Pause ();	
			}
			if (Camera.main.GetComponent<Dialog_Window> ().Tutorial == false && boss == 0 & main_ship == 0) 
			{
				Create_Boss_Ship ();
				Create_Players_Boss_Ship ();
				boss++;
				main_ship++;
			}
			if (Camera.main.GetComponent<Dialog_Window> ().Tutorial == true && main_ship == 0) 
			{
				Create_Players_Boss_Ship ();
				main_ship++;
			}
		}
		// Calculate_Level_End sets Enemie_To_Kill itself before testing it. The lines below then
		// overwrite it, so its value between frames comes from the Level_script array length.
		Calculate_Level_End ();
		Count_Level_Type ();
		if (scr_dial.Tutorial == false) 
		{
			Enemie_To_Kill = scr_lvl.Ship_Type.Length+1;	
		}else{
			Enemie_To_Kill = 2;
		}
			// Caps Level_Count at 5 after every frame, so later spawn counts, thresholds and boss
			// health use at most 5.
			if (Level_Count >= 5) {
			Level_Count = 5;
			}
}
	private void Count_Level_Type()
	{
		Localization scr = Camera.main.GetComponent<Localization> ();
		// Same as indexing Level_Name by Level_Count for counts 0 to 49. Other counts leave
		// Planet_Name unchanged.
		for (int t = 0; t < 50; t++) 
		{
			if (Level_Count == t) 
			{
				Planet_Name = scr.Level_Name[t];
			}
		}
	}
	private void Calculate_Time_Total()
	{

	}
	public void Calculate_Spawn_Pause()
	{///set up random pause///
	Time_Between_Spawn += Time.deltaTime;
	// Create_Enemys_Ship calls Random_Level, which picks the next pause. The counter is zeroed
	// afterwards, so the new pause is timed from this spawn.
	if (Time_Between_Spawn>=pause) 
	{
		Create_Enemys_Ship ();
		// Holds step at Level_Count*5. For example, with Level_Count 3 it climbs to 15 and stays
		// there while ships keep spawning.
		if(step != Level_Count*5)
		{
		step++;	
		}
			Time_Between_Spawn = 0;
	}
	}
	public void Create_Enemys_Ship()
	{
        Main_GUI scr = Camera.main.GetComponent<Main_GUI> ();
		Dialog_Window scr_dial = Camera.main.GetComponent<Dialog_Window> ();
		// The integer Random.Range excludes its maximum, so r is a field from 0 to 33.
		int r = Random.Range (0, 34);
		if (scr_dial.Tutorial == false) 
		{
			// In the tutorial Random_Level is skipped, so ship_type and pause keep whatever values
			// they already hold.
			Random_Level();
		}
		if (Enemy[ship_type].GetComponent<Enemy_parameters> ().Static == true & !Button_Active [r]) 
		{
			GameObject ship = Instantiate (Enemy [ship_type]) as GameObject;
			Enemy_parameters script_ship = ship.GetComponent<Enemy_parameters> ();
			script_ship.transform.position = new Vector3 (7, scr.Buttons_Active [r].transform.position.y, -2);
			script_ship.Ship_Start_Position = new Vector3 (scr.Buttons_Active[r].transform.position.x, scr.Buttons_Active[r].transform.position.y, -2);
			script_ship.Field = r;
			Button_Active [r] = true;
			if (scr_dial.Tutorial == true)
			{
				// A single static ship ends tutorial spawning.
				Level_Begin = false;
			}
		} 
		else if (Enemy [ship_type].GetComponent<Enemy_parameters> ().Static == false & !Button_Active [r])
		{
			GameObject ship = Instantiate (Enemy [ship_type]) as GameObject;
			Enemy_parameters script_ship = ship.GetComponent<Enemy_parameters> ();
			script_ship.transform.position = new Vector3 (7, scr.Buttons_Active [r].transform.position.y, -2);
			script_ship.Ship_Start_Position = new Vector3 (- 7, scr.Buttons_Active [r].transform.position.y, -2);
			script_ship.Field = r;
		}
		else 
		{
			// The chosen field is taken, so the method calls itself to draw a new field and,
			// outside the tutorial, a new ship type.
			Create_Enemys_Ship ();
		}
	}	
	public void Create_Boss_Ship()
	{
			GameObject ship = Instantiate (Mother_Ship_Boss) as GameObject;
		// Boss-goal levels get seven times the health. For example, Level_Count 4 gives 4*15*7 =
		// 420 instead of 60.
		if (Level_Type == 3 | Level_Type == 6 | Level_Type == 9 | Level_Type == 10) 
		{
			ship.GetComponent<Enemy_parameters> ().Health = Level_Count * 15*7;
		} 
		else 
		{
			ship.GetComponent<Enemy_parameters> ().Health = Level_Count * 15;
		}
			Boss = ship;
	}
	public void Create_Players_Boss_Ship()
	{
				Main_GUI scr = Camera.main.GetComponent<Main_GUI> ();
				GameObject ship = Instantiate (scr.Boss_Ship_To_Create) as GameObject;
				scr.Main_Ship = ship;
		if (Camera.main.GetComponent<Dialog_Window> ().Tutorial == false) 
		{
				// The starting energy equals Energy_Production, which Start sets to 5. The
				// tutorial starts at 0.
				scr.Energy = Energy_Production;	
		}
		if (Camera.main.GetComponent<Dialog_Window> ().Tutorial == true) 
		{
			scr.Energy = 0;
		}
				ship.GetComponent<Ship_parameters> ().Energy_To_Build = Energy_Production;
				ship.GetComponent<Ship_parameters> ().Health = Main_Ship_Health;
				ship.GetComponent<Ship_parameters> ().Attack = Main_Ship_Atack;
	}
	private void Calculate_Level_End()
	{///Level_Completed///
						Dialog_Window scr_dial = Camera.main.GetComponent<Dialog_Window> ();
						Main_GUI scr = Camera.main.GetComponent<Main_GUI>();
		if (Camera.main.GetComponent<Dialog_Window> ().Tutorial == true) 
		{
			Enemie_To_Kill = 1;
		}
		else 
		{
			Enemie_To_Kill = Level_Count*5+1;
		}
						// Since & binds tighter than | and && binds looser than |, the trailing
						// step>0 applies to the whole chain. No goal counts as a win until at
						// least one step has passed, unless the tutorial reaches dialog step 18.
						if (Enemie_To_Kill == Enemies_Killed & scr_dial.Tutorial == false & Level_Type == 0 | scr_dial.Tutorial_Dialog_String_Number == 18 & scr_dial.Tutorial == true | Enemie_To_Kill == Enemies_Killed & scr_dial.Tutorial == false & Level_Type == 1 & Energy_To_Get <= scr.Energy | Enemie_To_Kill == Enemies_Killed & scr_dial.Tutorial == false & Level_Type == 2 & Hostages_To_Get <= Hostages_Total  | Energy_To_Get <= scr.Energy & scr_dial.Tutorial == false & Level_Type == 5 & Hostages_To_Get <= Hostages_Total | 
						Level_Type == 4 & Time_To_Stay_Alive <= Time_Alive | Level_Type == 3 & Boss_Health <= 0 | Level_Type == 6 & Boss_Health <= 0 & Energy_To_Get <= scr.Energy | Level_Type == 7 & Time_To_Stay_Alive <= Time_Alive & Energy_To_Get <= scr.Energy | Level_Type == 8 & Time_To_Stay_Alive <= Time_Alive & Hostages_To_Get <= Hostages_Total | Level_Type == 9 & Boss_Health <= 0 & Time_To_Stay_Alive <= Time_Alive | Level_Type == 10 & Boss_Health <= 0 & Hostages_To_Get <= Hostages_Total && step>0 |
		scr_dial.Tutorial_Dialog_String_Number == 18 & scr_dial.Tutorial == true) 
						{
								Level_Begin = false;
								Camera.main.GetComponent<Main_Menu> ().Fight_Active = false;
								Camera.main.GetComponent<Main_Menu> ().Interface = false;
								// Victory is checked before defeat. If both hold in the same
								// frame, Defeat_Bool is still false here and the victory window
								// wins.
								if (Victory_To_Make == 0 & Defeat_Bool == false)
								{
										Victory_Bool = true;
										Create_Victory ();
										Victory_To_Make = 1;
								}
						}
						///Level_Lost///
				if (Camera.main.GetComponent<Main_GUI> ().Main_Ship != null && Camera.main.GetComponent<Main_GUI> ().Main_Ship.GetComponent<Ship_parameters> ().Health <= 0 | 
					Level_Type == 1 & Enemie_To_Kill == Enemies_Killed & Energy_To_Get > scr.Energy | Level_Type == 2 & Enemie_To_Kill == Enemies_Killed & Hostages_To_Get > Hostages_Total | Level_Type == 5 & Enemie_To_Kill == Enemies_Killed & Energy_To_Get > scr.Energy | Level_Type == 5 & Enemie_To_Kill == Enemies_Killed & Hostages_To_Get > Hostages_Total | Level_Type == 6 & Boss_Health <= 0 & Energy_To_Get > scr.Energy & step>0 | 
					Level_Type == 7 & Time_To_Stay_Alive <= Time_Alive & Energy_To_Get > scr.Energy | Level_Type == 8 & Time_To_Stay_Alive <= Time_Alive & Hostages_To_Get > Hostages_Total | Level_Type == 9 & Boss_Health > 0 & Time_To_Stay_Alive <= Time_Alive & step>0 | Level_Type == 10 & Boss_Health <= 0 & Hostages_To_Get > Hostages_Total & step>0 && step>0) 
				{
						Level_Begin = false;
						Camera.main.GetComponent<Main_Menu> ().Fight_Active = false;
						Camera.main.GetComponent<Main_Menu> ().Interface = false;
						if (Defeat_To_Make == 0 & Victory_Bool == false)
						{
								Defeat_Bool = true;
								Create_Defeat ();
								Defeat_To_Make = 1;
						}
				}
						
	}
	private void Create_Victory()
	{///Create victory window///
		Instantiate (Victory);
	}
	private void Create_Defeat()
	{///Create defeat window///
		Instantiate (Defeat);
	}
		///Generate random levels///
	public void Random_Level()
	{
		// The bands split the Level_Count*5 steps into thirds. With Level_Count 3: the thresholds
		// are 4 and 9, and lvl_count_1 and lvl_count_2 are 0 and 1. Steps 0 to 8 give types 0 or 1
		// with 5 to 6 s or 3 to 4 s pauses. Steps 9 to 15 give types 1 or 2 every 1 to 2 s.
		first_grenze = (int)(Level_Count * 5 * 0.33f);
		second_grenze = (int)(Level_Count * 5 * 0.66f);
		lvl_count_1 = (int)(Level_Count * 0.25f);
		lvl_count_2 = (int)(Level_Count *0.5f);
		lvl_count_3 = (int)(Level_Count * 0.75f);
		if (step < first_grenze) 
		{
				pause = Random.Range (5f, 6f);
				ship_type = Random.Range (0, lvl_count_2+1);
		}
		if (step >= first_grenze & step < second_grenze) 
		{
				pause = Random.Range (3f, 4f);
				ship_type = Random.Range (lvl_count_1, lvl_count_2+1);
		}
		// A step above Level_Count*5 matches no band, so pause and ship_type keep their previous
		// values.
		if (step >= second_grenze & step <= Level_Count*5) 
		{
				pause = Random.Range (1f, 2f);
				ship_type = Random.Range (lvl_count_2, Level_Count);
		}
		Time_Between_Spawn = 0;///the new pause counts from now///
		Calculate_Time_Total ();

	}
	private void Refresh_Enemy()
	{
		// Points each Ship-tagged and each Enemy-tagged object at the closest target returned by
		// its own FindClosestEnemy.
		All_Ships = GameObject.FindGameObjectsWithTag ("Ship");
		foreach (GameObject ship in All_Ships) 
		{
			ship.GetComponent<Ship_parameters>().Enemy = ship.GetComponent<Ship_parameters>().FindClosestEnemy();
		}
		All_Ships = GameObject.FindGameObjectsWithTag ("Enemy");
		foreach (GameObject ship in All_Ships) 
		{
			ship.GetComponent<Enemy_parameters>().Enemy = ship.GetComponent<Enemy_parameters>().FindClosestEnemy();
		}
	}
	/// Types of Levels/////
	/// 0 - Simple level - Destroy all
	/// 1 - Gather Energy - Destroy all
	/// 2 - Gather hostages - Destroy all
	/// 3 - Destroy boss
	/// 4 - No ennemies & No ressource - Stay alive
	/// 5 - Kill all & Get Hostages & Gather Energy
	/// 6 - Destroy boss & Gather Energy
	/// 7 - Stay alive & Gather Energy
	/// 8 - Hostages & Stay alive
	/// 9 - Destroy boss & Stay alive
	/// 10 - Hostages & Destroy boss
	public void Level_Type_Calculation()
	{///Calculate_Level_Type///
		// The branches are independent. Each count from 0 to 26 matches exactly one of them, and
		// any other count leaves Level_Type as it was.
		if (Level_Count == 1 | Level_Count == 0 | Level_Count == 8 | Level_Count == 18 | Level_Count == 24) 
		{
			Level_Type = 0;
		}
		if (Level_Count == 2 | Level_Count == 9 | Level_Count == 14 | Level_Count == 19 | Level_Count == 25) 
		{
			Level_Type = 1;
		}
		if (Level_Count == 3 | Level_Count == 10 | Level_Count == 17 | Level_Count == 23) 
		{
			Level_Type = 2;
		}
		if (Level_Count == 4 | Level_Count == 13 | Level_Count == 26) 
		{
			Level_Type = 3;
		}
		if (Level_Count == 5) 
		{
			Level_Type = 4;
		}
		if (Level_Count == 6 | Level_Count == 12 | Level_Count == 20) 
		{
			Level_Type = 5;
		}
		if (Level_Count == 7 | Level_Count == 16) 
		{
			Level_Type = 6;
		}
		if (Level_Count == 11 | Level_Count == 21) 
		{
			Level_Type = 7;
		}
		if (Level_Count == 15) 
		{
			Level_Type = 8;
		}
		if (Level_Count == 22) 
		{
			Level_Type = 9;
		}
	}	
	public void Calculate_Goals()
	{///Calculate_Goals///
		// Worked example: Level_Count 3 gives 60 s, 30 energy and RoundToInt(1.5) = 2 hostages.
		// Level_Count 5 gives RoundToInt(2.5) = 2, because halves round to the even number.
		Time_To_Stay_Alive = Level_Count * 20;
		Energy_To_Get = Level_Count * 10;
		Hostages_To_Get = Mathf.RoundToInt(Level_Count/2f);
	}
}
