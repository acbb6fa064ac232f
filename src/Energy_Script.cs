/*
 * A dropped energy pickup: one click adds Energy_To_Give to the player's energy and to the gained
 * total. It then flies to (-5,3,-3) at 20 units per second and is destroyed on arrival.
 */
using UnityEngine;

public class Energy_Script : MonoBehaviour {
	public GUIStyle Main_GUI, GUI_Energy_Block, GUI_Lightning;
	public Vector3 Energy_Block_Position;
	public int Energy_To_Give;
	public float Time_Now;
	private int step;
	private float Shot;
	private bool Taken;
	public AnimatorOverrideController[] Lightning;
	
	void Start () {
		Calculate_Energy_Color();
	}
	
	void Update () {
		Time_Now +=Time.deltaTime;
		// An unclicked pickup vanishes after 10 seconds, except during the tutorial.
		if (Time_Now >= 10 && Camera.main.GetComponent<Dialog_Window>().Tutorial == false || transform.position == new Vector3(-5,3,-3)){
			Destroy(gameObject);
		}
		if (Taken == true){
			transform.position = Vector3.MoveTowards(transform.position,new Vector3(-5,3,-3), Time.deltaTime*20);
		}
	}
	
	void OnMouseDown () {
		Main_GUI MAIN_GUI = Camera.main.GetComponent<Main_GUI>();
		// The Taken flag stops further clicks from paying out again while the pickup flies away.
		if (Taken == false) {
			MAIN_GUI.Energy +=Energy_To_Give;
			Camera.main.GetComponent<Dialog_Window>().Energy_Gained+=Energy_To_Give;
		}
		Taken = true;
	}
	
	/// <summary>
	/// Chooses the animator state for the amount; only multiples of 5 from 5 to 35 set a flag.
	/// </summary>
	void Calculate_Energy_Color(){
		if (Energy_To_Give == 5){
			GetComponent<Animator>().SetBool("Energy_5_true", true);
		}
		if (Energy_To_Give == 10){
			GetComponent<Animator>().SetBool("Energy_10_true", true);
		}
		if (Energy_To_Give == 15){
			GetComponent<Animator>().SetBool("Energy_15_true", true);
		}
		if (Energy_To_Give == 20){
			GetComponent<Animator>().SetBool("Energy_20_true", true);
		}
		if (Energy_To_Give == 25){
			GetComponent<Animator>().SetBool("Energy_25_true", true);
		}
		if (Energy_To_Give == 30){
			GetComponent<Animator>().SetBool("Energy_30_true", true);
		}
		if (Energy_To_Give == 35){
			GetComponent<Animator>().SetBool("Energy_35_true", true);
		}
	}
	
	void Move_Energy(){
	}
}
