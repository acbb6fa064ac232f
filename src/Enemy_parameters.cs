/*
 * Runs one enemy unit each frame. Start assigns it a lane, records full health and adds any
 * shield. Update then sets its damage sprite, checks its shield and death, targets the nearest
 * ship tagged "Ship", moves it, and either fires (static units) or rams (moving units). Targeting
 * fills Enemy and Min, which Calculate_Shot reads to set Enemy_On_Fire, and Calculate_Shot_Pause
 * needs that flag before it spawns a shot. Level state is read and written through Level_Main on
 * the main camera.
 */
using UnityEngine;

public class Enemy_parameters : MonoBehaviour {
	public Vector3 Ship_Start_Position, Ship_Position;
	public Sprite[] Ship_Icons, Ship_Icons_2;
	public Sprite Ship_Shield;
	public GameObject Shield_Obj;
	public Texture2D[] Animation, Paralize_Animation;
	public int Health;
	private int Health_Max;
	private float Destruction_Percent;
	private float Shot;
	private int Step;
	private float shot;
	private int step;
	public int Attack, Ammo_speed; 
	public float Speed;
	public float Shot_Pause, Time_After_Shot;
	public int Energy_To_Build;
	public int Field, Line;
	public bool Enemy_On_Fire;
	public int Shot_Count;
	public GameObject Shot_Type;
	public GameObject[] gos;
	public GameObject Closest_Enemy, Enemy;
	public float Min;
	public bool Boss, Static;
	public bool Shield, Paralized;
	public int Shield_Power;
	public float Paralize_Time, Paralize_Time_Current;
	private int Shield_Health;
	public GameObject Energy;
	public GameObject Ship, Explosion;
	private float yVelocity;
	
	void Start () {
		if (Shield==true){
			foreach (Transform child in transform){
				if (child.gameObject.name=="Shield"){
					child.gameObject.SetActive(true);
					child.gameObject.GetComponent<SpriteRenderer>().sprite=Ship_Shield;
				}
			}
		}
		
		Line_Calculation();
		// Health_Max is taken before Make_Shield adds the bonus, so a shielded unit starts above
		// 100% and shows the first damage sprite.
		Health_Max=Health;
		// Starting the timer at Shot_Pause lets the first shot go out on the first frame the unit
		// is cleared to fire.
		Time_After_Shot = Shot_Pause;
		if (Shield==true){
			Make_Shield();
		}
	}
	
	void Update () {
		Calculate_Ship_Visual_Distruction();
		Shield_Calculation();
		Calculate_Death();
		if (Animation.Length!=0){
			Calculate_Ship_Animation();
		}
		
		Enemy = FindClosestEnemy();
		
		if (Enemy != null){
			gos = new GameObject[0];
		}

		Main_GUI MAIN_GUI = Camera.main.GetComponent<Main_GUI>();
		
		if (Boss==false && Paralized == false){Calculate_Ship_Move();}
		if (Boss==true){
			Ship_Position = new Vector3 (MAIN_GUI.Buttons_Active [31].transform.position.x+10, 0, -2);
		}
		
		if (Static == true){Calculate_Shot();}
		if (Static == false){Calculate_Self_Distruction();}

		// Firing needs a target, Enemy_On_Fire set by Calculate_Shot, and a static unit that is
		// not paralysed; Calculate_Shot_Pause then paces the shots.
		if (Enemy_On_Fire == true && Enemy != null && Paralized == false && Static == true){Calculate_Shot_Pause();}
		Line_Calculation();
		if (Paralized == true){
			Paralize_Calculation();
			if (Paralize_Animation.Length!=0){
				Calculate_Paralize_Animation();
			}
		}
		Calculate_Boss_Shot();
		if (Paralized==true){
			foreach (Transform child in transform){
				if (child.gameObject.name=="Paralized"){
					child.gameObject.SetActive(true);
				}
			}
		}
		else {
			foreach (Transform child in transform){
				if (child.gameObject.name=="Paralized"){
					child.gameObject.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Frame time builds up until it reaches Shot_Pause, then a shot is made and the timer restarts
	/// at zero, so Shot_Pause 1.5 gives one shot every 1.5 s.
	/// </summary>
	public void Calculate_Shot_Pause (){
		Time_After_Shot +=Time.deltaTime;
		if (Enemy == null){ Time_After_Shot = 2;}
		if (Time_After_Shot >= Shot_Pause && Enemy_On_Fire == true){ 			
			Create_Shot();
			Time_After_Shot = 0;
		}
	}
		
	public void Create_Shot(){
		GameObject Point = Instantiate(Shot_Type) as GameObject;
		Ammunition_Parameters_Enemy Ammo = Point.GetComponent<Ammunition_Parameters_Enemy>();
		
		// A boss shot starts at the boss's x but at the target's y, so it travels along the
		// target's row.
		if (Boss==true){Point.transform.position = new Vector3(gameObject.transform.position.x, Enemy.transform.position.y, -2);}
		if (Boss==false){Point.transform.position =gameObject.transform.position;}
		
		Ammo.Ammo_Power = Attack;
		Ammo.Line = Line;
		Ammo.Enemy = Enemy;
		Ammo.Paralize_Time = Attack;
	}
	
	/// <summary>
	/// Exact y values of 20, 10, 0, -10 and -20 map to lanes 0 to 4; any other y leaves Line
	/// unchanged.
	/// </summary>
	public void Line_Calculation(){
		if (renderer.transform.position.y ==20){Line = 0;}
		if (renderer.transform.position.y ==10){Line = 1;}
		if (renderer.transform.position.y ==0){Line = 2;}
		if (renderer.transform.position.y ==-10){Line = 3;}
		if (renderer.transform.position.y ==-20){Line = 4;}
	}
	
	/// <summary>
	/// Keeps the ship with the smallest signed gap (own x minus ship x) among ships on the same y,
	/// boss ships, or any ship when this unit is a boss. If nothing qualifies, Min stays Infinity
	/// and the last Closest_Enemy is returned. For example, this unit at x 6 with row ships at x 2
	/// and x -1 gives gaps 4 and 7, so Min is 4.
	/// </summary>
	public GameObject FindClosestEnemy(){
		gos = GameObject.FindGameObjectsWithTag ("Ship");
		
        Min = Mathf.Infinity;
        foreach (GameObject go in gos) {					
            Ship_parameters Ship_parameters = go.GetComponent<Ship_parameters>(); 
			float Distance = transform.position.x - go.transform.position.x;
            if ((Distance < Min && gameObject.transform.position.y == go.transform.position.y)||(Distance < Min && Ship_parameters.Boss == true)) {
				Closest_Enemy = go;
                Min = Distance;
            }			
			if (Distance < Min && Boss ==true) {
				Closest_Enemy = go;
				Min = Distance;
			}
        }
		return Closest_Enemy;
	}
	
	/// <summary>
	/// A normal unit fires at a normal ship in its lane that is not to its right (Min &gt;= 0), or
	/// at a boss ship within 4 units. A boss fires at anything within 4 units. With no target, the
	/// flag keeps its last value.
	/// </summary>
	public void Calculate_Shot (){
		if (Enemy != null){
			
			Ship_parameters Player_Ship = Enemy.GetComponent<Ship_parameters>(); 

			if ((Min>=0 && Line == Player_Ship.Line && Boss ==false && Player_Ship.Boss == false)||(Boss==false && Player_Ship.Boss == true && Min<=4) || (Boss == true && Min <= 4)){
				Enemy_On_Fire = true;
			}
			else {
				Enemy_On_Fire = false;
			}	
		}
	}
	
	/// <summary>
	/// Slides the unit left to Ship_Start_Position while it is right of it; non-static units also
	/// head for x -7 on their own row, both at Speed units per second.
	/// </summary>
	private void Calculate_Ship_Move () {
		if (Ship_Start_Position.x < gameObject.transform.position.x) {
			transform.position = Vector3.MoveTowards(transform.position,Ship_Start_Position, Time.deltaTime*Speed);
		}
		if (Static == false){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(-7, transform.position.y, -2), Time.deltaTime*Speed);
		}
	}

	public void Create_Energy_Block (){
		GameObject EnergyObj = Instantiate(Energy) as GameObject;
		Energy_Script EnergyBlock = EnergyObj.GetComponent<Energy_Script>();
		if (Boss==false){
			EnergyObj.transform.position = new Vector3(transform.position.x, transform.position.y, -3);
		}
		else {
			EnergyObj.transform.position = new Vector3 (5, Random.Range(2,-2), -3);
		}
		EnergyBlock.Energy_To_Give = Energy_To_Build;
	}
	
	/// <summary>
	/// Read as: health gone, or a Level_Type 4 level whose Time_Alive reached Time_To_Stay_Alive,
	/// or a won Level_Type 3 level.
	/// </summary>
	private void Calculate_Death () {
		Level_Main Level = Camera.main.GetComponent<Level_Main>();

		if (Health <= 0 || Level.Time_Alive >= Level.Time_To_Stay_Alive && Level.Level_Type==4||Level.Level_Type==3 && Level.Victory_Bool==true){

			if (gameObject!=null){
				Create_Explosion ();
			}
			Create_Energy_Block ();
			if (Static==true){
				Level.Button_Active[Field]=false;
			}
			Camera.main.GetComponent<Level_Main>().Enemies_Killed ++;

			Destroy (gameObject);
		}
	}
	
	/// <summary>
	/// Once it reaches or passes the target's x, a moving unit subtracts Attack from the target's
	/// health, counts as a kill, explodes and is removed. Reaching x -5 does the same without
	/// damage.
	/// </summary>
	private void Calculate_Self_Distruction(){
		if (Enemy!=null){
			Vector3 position = gameObject.transform.position;
			if (position.x <= Enemy.transform.position.x){
				Enemy.GetComponent<Ship_parameters>().Health-=Attack;
				Camera.main.GetComponent<Level_Main>().Enemies_Killed +=1;
				Create_Explosion();
				Destroy(gameObject);
			}
		}
		if (gameObject.transform.position.x <=-5){
			Camera.main.GetComponent<Level_Main>().Enemies_Killed +=1;
			Create_Explosion();
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Picks a Ship_Icons_2 sprite by health fraction: 30 of 100 health is 0.3, which gives index
	/// 2. A negative fraction matches none and keeps the current sprite.
	/// </summary>
	void Calculate_Ship_Visual_Distruction (){
		Destruction_Percent = Health/ (float)Health_Max;
		if (Destruction_Percent >0.75f){
			GetComponent <SpriteRenderer>().sprite = Ship_Icons_2[0];	
		}
		if (Destruction_Percent >0.5f && Destruction_Percent <=0.75f){
			GetComponent <SpriteRenderer>().sprite = Ship_Icons_2[1];			
		}
		if (Destruction_Percent >0.25f && Destruction_Percent <=0.5f){
			GetComponent <SpriteRenderer>().sprite = Ship_Icons_2[2];			
		}
		if (Destruction_Percent >=0.00f && Destruction_Percent <=0.25f){
			GetComponent <SpriteRenderer>().sprite = Ship_Icons_2[3];			
		}			
	
	}
	
	private void Calculate_Ship_Animation() {
		Shot +=Time.deltaTime;
		if (Shot >= 0.1f) {
			Step +=1;
			Shot = 0;
		}
		if (Step >= Animation.Length) {
			Step =0;
		}
	}	
	
	public void Create_Explosion(){
		GameObject Point = Instantiate(Explosion)as GameObject;	
		Point.transform.position = new Vector3 (transform.position.x, transform.position.y, - 2);
	}
	
	/// <summary>
	/// The shield drops once Health falls back to its value before Make_Shield: Health 50 with
	/// Shield_Power 20 becomes 70, and the shield drops at 50. The next frame then hides the
	/// "Shield" child.
	/// </summary>
	private void Shield_Calculation(){
		if (Shield == true && Health <= Shield_Health - Shield_Power){
			Shield = false;
		}
		else if (Shield == false){
			foreach (Transform child in transform){
				if (child.gameObject.name=="Shield"){
					child.gameObject.SetActive(false);
				}
			}
		}
	}
	
	void Make_Shield (){
		Shield_Health = Health + Shield_Power;
		Health+=Shield_Power;
	}
	
	/// <summary>
	/// Counts time while paralysed; once Paralize_Time has passed, it clears Paralized and resets
	/// the counter.
	/// </summary>
	private void Paralize_Calculation (){
		Paralize_Time_Current +=Time.deltaTime;
		if (Paralize_Time_Current <= Paralize_Time){
			Paralized = true;
		}
		if (Paralize_Time_Current > Paralize_Time){
			Paralized = false;
			Paralize_Time_Current = 0;
		}
	}
	
	private void Calculate_Paralize_Animation() {
		shot +=Time.deltaTime;
		if (shot >= 0.1f) {
			step +=1;
			shot = 0;
		}
		if (step >= Paralize_Animation.Length) {
			step =0;
		}
	}
	
	/// <summary>
	/// Attack is 10 per block of five levels, from 10 for levels 1–5 up to 100 for levels 46–50, so
	/// Level_Count 7 gives 20. Outside 1–50, Attack keeps its set value.
	/// </summary>
	private void Calculate_Boss_Shot (){
		if (Boss == true){
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 1 && Camera.main.GetComponent<Level_Main>().Level_Count <= 5){
				Attack = 10;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 6 && Camera.main.GetComponent<Level_Main>().Level_Count <= 10){
				Attack = 20;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 11 && Camera.main.GetComponent<Level_Main>().Level_Count <= 15){
				Attack = 30;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 16 && Camera.main.GetComponent<Level_Main>().Level_Count <= 20){
				Attack = 40;
			}				
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 21 && Camera.main.GetComponent<Level_Main>().Level_Count <= 25){
				Attack = 50;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 26 && Camera.main.GetComponent<Level_Main>().Level_Count <= 30){
				Attack = 60;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 31 && Camera.main.GetComponent<Level_Main>().Level_Count <= 35){
				Attack = 70;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 36 && Camera.main.GetComponent<Level_Main>().Level_Count <= 40){
				Attack = 80;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 41 && Camera.main.GetComponent<Level_Main>().Level_Count <= 45){
				Attack = 90;
			}			
			if (Camera.main.GetComponent<Level_Main>().Level_Count >= 46 && Camera.main.GetComponent<Level_Main>().Level_Count <= 50){
				Attack = 100;
			}
		}
	}
}
