using UnityEngine;

public class Ammunition_Parameters : MonoBehaviour {
	public int Ammo_Power;								// Damage on hit
	public int Line;									// Line of the ship that fired
	public GameObject Enemy;							// Target
	public float Paralize_Time;							// Paralize time on hit
	public bool Paralize;								// Paralizing shot? (set on the prefab)
	public Vector3 Ammo_Position;						// Where the shot is

	/// <summary>
	/// The shot moves 10 units a second at the target. MoveTowards lands exactly on the target once
	/// it is within one step, so the equality below is reached.
	/// </summary>
	void Update () {
		// If the target is gone mid-flight, the shot is removed without a hit.
		if (Enemy == null){
			Destroy(gameObject);
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, Enemy.transform.position, Time.deltaTime*10);
		Ammo_Position = transform.position;
		if (transform.position == Enemy.transform.position){
			Calculate_Hit();
			Destroy(gameObject);
		}
	}

	void Calculate_Hit () {
		Enemy_parameters Enemy_Ship = Enemy.GetComponent<Enemy_parameters>();
		Ship_parameters Player_Ship = Enemy.GetComponent<Ship_parameters>();
		// A shield or mirror on a player ship only counts the shot, with no health lost. Paralize
		// is not checked for player ships, and a paralysing shot deals no damage to an enemy.
		if (Player_Ship != null && (Player_Ship.Defence_Shield == true || Player_Ship.Mirror == true)){
			Player_Ship.Shots_Got ++;
		}
		else if (Player_Ship != null){
			Player_Ship.Health -= Ammo_Power;
		}
		else if (Paralize == true){
			Enemy_Ship.Paralized = true;
			Enemy_Ship.Paralize_Time = Paralize_Time;
			Enemy_Ship.Paralize_Time_Current = 0;
		}
		else {
			Enemy_Ship.Health -= Ammo_Power;
		}
	}
}
