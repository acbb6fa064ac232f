/*
 * While Main_Menu.Interface is set, draws a top HUD band one seventh of the screen high. The band
 * holds player health and energy on the left, a pause button in the middle and an enemy panel for
 * the current Level_Type on the right. Time_left counts down during the level, and
 * Calculate_Interface_Font sizes the band's fonts from screen height. All game state comes from
 * components on the main camera.
 */
using UnityEngine;

public class Interface_script : MonoBehaviour {
	public GUIStyle GUI_Background, Players_HUD, Boss_HUD, Timer;
	public float Time_left;
	
	
	void Start () {
	}
	
	void Update () {
		Calculate_Time_Total();
	}
  
	void OnGUI () {
		Localization LANGUAGE = Camera.main.GetComponent<Localization>();
		Level_Main LEVEL_MAIN = Camera.main.GetComponent<Level_Main>();		
		Main_Menu MAIN_MENU = Camera.main.GetComponent<Main_Menu>();

		// During the tutorial the HUD gets depth 1, so GUI drawn at depth 0, which sits in front,
		// can cover it.
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial==false){
			GUI.depth = 0;
		}
		if (Camera.main.GetComponent<Dialog_Window>().Tutorial==true){
			GUI.depth= 1;
		}
		
		if (MAIN_MENU.Interface==true){
			int Boss_Health;
			int Lord_Health;
			Main_GUI MAIN_GUI = Camera.main.GetComponent<Main_GUI>();
			Level_Main LEVEL = Camera.main.GetComponent<Level_Main>();
			Ship_parameters MAIN_SHIP = MAIN_GUI.Main_Ship.GetComponent<Ship_parameters>();
				
			Lord_Health = MAIN_SHIP.Health;
				
			// Without a boss, the panel shows enemy health 0.
			if (LEVEL.Boss!=null) {Boss_Health = LEVEL.Boss.GetComponent<Enemy_parameters>().Health;}
			else {Boss_Health = 0;}
				
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height/7), "", GUI_Background);
			GUI.Label(new Rect(0, 0, Screen.width/2, Screen.height/7), " "+LANGUAGE.Player_Health+": "+Lord_Health+"\n " + LANGUAGE.Energy+": "+MAIN_GUI.Energy, Players_HUD);					
			// The button is two band heights wide and centred: at 1280x720 the band is 102 pixels
			// by integer division, so the button spans x 538 to 742.
			if (GUI.Button (new Rect (Screen.width/2-Screen.height/7, 0, Screen.height/7*2, Screen.height/7), LANGUAGE.Pause, Timer)){Camera.main.GetComponent<Pause_Control>().Calculate_Pause();}

			// Each panel starts with boss health and adds the goals for its level type. The kill
			// target is Level_Count*5+1, which is 16 on level 3. A level type without a branch
			// shows no right panel.
			if (LEVEL_MAIN.Level_Type==0){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Enemies+LEVEL_MAIN.Enemies_Killed.ToString()+"/"+((LEVEL_MAIN.Level_Count*5+1)).ToString(),Boss_HUD);						
			}
			if (LEVEL_MAIN.Level_Type==1){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Enemies+LEVEL_MAIN.Enemies_Killed.ToString()+"/"+((LEVEL_MAIN.Level_Count*5+1)).ToString()+"\n"+LANGUAGE.Energy_Need+MAIN_GUI.Energy.ToString()+"/"+LEVEL_MAIN.Energy_To_Get.ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==2){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Enemies+LEVEL_MAIN.Enemies_Killed.ToString()+"/"+((LEVEL_MAIN.Level_Count*5+1)).ToString()+"\n"+LANGUAGE.Hostages+LEVEL.Hostages_Total.ToString()+"/"+LEVEL.Hostages_To_Get.ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==5){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Energy_Need+MAIN_GUI.Energy.ToString()+"/"+LEVEL_MAIN.Energy_To_Get.ToString()+"\n"+LANGUAGE.Hostages+LEVEL.Hostages_Total.ToString()+"/"+LEVEL.Hostages_To_Get.ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==4){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Stay_Alive+((int)LEVEL_MAIN.Time_Alive).ToString()+"/"+((int)LEVEL_MAIN.Time_To_Stay_Alive).ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==3){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health,Boss_HUD);
			}
			if (LEVEL_MAIN.Level_Type==6){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Energy_Need+MAIN_GUI.Energy.ToString()+"/"+LEVEL_MAIN.Energy_To_Get.ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==7){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Energy_Need+MAIN_GUI.Energy.ToString()+"/"+LEVEL_MAIN.Energy_To_Get.ToString()+"\n"+LANGUAGE.Stay_Alive+((int)LEVEL_MAIN.Time_Alive).ToString()+"/"+((int)LEVEL_MAIN.Time_To_Stay_Alive).ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==8){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Hostages+LEVEL.Hostages_Total.ToString()+"/"+LEVEL.Hostages_To_Get.ToString()+"\n"+LANGUAGE.Stay_Alive+((int)LEVEL_MAIN.Time_Alive).ToString()+"/"+((int)LEVEL_MAIN.Time_To_Stay_Alive).ToString(),Boss_HUD);	
			}
			if (LEVEL_MAIN.Level_Type==9){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Stay_Alive+((int)LEVEL_MAIN.Time_Alive).ToString()+"/"+((int)LEVEL_MAIN.Time_To_Stay_Alive).ToString(),Boss_HUD);	
			}

			if (LEVEL_MAIN.Level_Type==10){
				GUI.Label(new Rect(Screen.width/2, 0, Screen.width/2, Screen.height/7), LANGUAGE.Enemys_Health+":"+Boss_Health+"\n"+LANGUAGE.Hostages+LEVEL.Hostages_Total.ToString()+"/"+LEVEL.Hostages_To_Get.ToString(),Boss_HUD);	
			}
		}		
	}
	
	/// <summary>
	/// Counts Time_left down only while Level_Begin is set, and clamps it at zero.
	/// </summary>
	void Calculate_Time_Total () {
		if (Camera.main.GetComponent<Level_Main>().Level_Begin==true){
			Time_left-=Time.deltaTime;}
		if (Time_left <=0){Time_left = 0;}
	}
	
	/// <summary>
	/// Three-line panels use 0.3 of the band height and the others 0.4: at 720 high, 102*0.4 = 40.8
	/// rounds to 41. Players_HUD uses 0.4 and Timer uses 0.8.
	/// </summary>
	public void Calculate_Interface_Font(){
		Level_Main LEVEL_MAIN = Camera.main.GetComponent<Level_Main>();		

		if (LEVEL_MAIN.Level_Type ==0 || LEVEL_MAIN.Level_Type ==4 || LEVEL_MAIN.Level_Type ==6 || LEVEL_MAIN.Level_Type == 9 || LEVEL_MAIN.Level_Type ==10){Boss_HUD.fontSize = Mathf.RoundToInt(Screen.height/7*0.4f);}
		if (LEVEL_MAIN.Level_Type ==1 || LEVEL_MAIN.Level_Type ==2 || LEVEL_MAIN.Level_Type ==5 || LEVEL_MAIN.Level_Type ==7 || LEVEL_MAIN.Level_Type==8){Boss_HUD.fontSize = Mathf.RoundToInt(Screen.height/7*0.3f);}
		if (LEVEL_MAIN.Level_Type ==3){Boss_HUD.fontSize = Mathf.RoundToInt(Screen.height/7*0.4f);}
		
		Players_HUD.fontSize = Mathf.RoundToInt(Screen.height/7*0.4f);
		// Boss_HUD gets right padding of one fiftieth of the screen width, 25 pixels at 1280 wide.
		Boss_HUD.padding.right = Screen.width/50;
		Timer.fontSize = Mathf.RoundToInt(Screen.height/7*0.8f);
	}
}
