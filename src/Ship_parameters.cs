/*
 * Drives one ship, or the main base when Boss is set, in a five-lane game. Each frame it finds a
 * target tagged "Enemy", decides whether to fire, moves the ship, spawns energy pickups, swaps
 * damage sprites, and runs shield, paralysis and death logic. FindClosestEnemy leaves Min and
 * Closest_Enemy behind, and Calculate_Shot reads them. Calculate_Shot sets Enemy_On_Fire, which
 * gates Calculate_Shot_Pause, so Update must keep that order.
 */
using UnityEngine;

public class Ship_parameters : MonoBehaviour {

	//  ===============  Ship Parameters  ============   //

		public GUIStyle Main_GUI;
		public GUIStyle Ship_Skin;
		public GUIStyle Shield_Skin;
		public GUIStyle GUI_Ship_Electrilized;
		public GUIStyle GUI_Ship_Animation;
		public Texture2D[] Ship_Icons;
		public Sprite[] Ship_Icons_2;
		public Texture2D[] Paralize_Animation;
		public Texture2D[] Animation;
		public Vector3 Ship_Start_Position;
		public Vector3 Ship_Position;
		public int Health;									// Health
		/// <summary>
		/// Taken from the starting Health in Start; it is the denominator of the damage-sprite
		/// ratio.
		/// </summary>
		private int Health_Max;
		private float Destruction_Percent;

		public int Attack;									// Shot power
		public float Speed;									// Movement Speed
		public float Shot_Pause;							// Time Until Cooldown
		public float Time_After_Shot;						// Time After Shot
		public int Energy_To_Build;							// Energy reward after creation
		/// <summary>
		/// Slot index into Main_GUI.Button_Active; that slot is set false when this ship is
		/// removed.
		/// </summary>
		public int Field;

		/// <summary>
		/// Frame timer and frame index for the paralysis animation.
		/// </summary>
		private float shot;
		private int step;

		/// <summary>
		/// Frame timer and frame index for the ship animation, kept apart from the paralysis pair.
		/// </summary>
		private float Shot_a;
		private int Step_a;
		//--
		public int Line;									// Line
		public int Shot_Count;								//

		public GameObject Shot_Type;						// Bullet to create
		public GameObject[] Shot;							// Main ship Bullet

		public bool Enemy_On_Fire;							// Enemy on fire?

	//  ===============  Enemy Finder Parameters  ============   //

		public GameObject[] gos;							// Enemy massive
		public GameObject Closest_Enemy;					// Closest enemy for ration check
		public GameObject Enemy;							// Enemy
		public float Min;									// Minimum enemy distance


		/*	Enemy Finder parameters
			
		- For each enemy in array do XYZ
		- XYZ : 1) Find enemy
				2) Check are they on the same line
				3) Calculate distance
				4) If less than Min
				5) Shoot in enemy
		
		*/

	//  ===============  Extra  ============   //

		public bool Boss;									// Is it main base?

		public bool Shield;									// Shield active?
		public int Shield_Power;							// Shield power
		public int Shield_Health;							// Shield health

		public bool Paralized;								// Paralized?
		public float Paralize_Time;							// Paralize time
		public float Paralize_Time_Current;					// Paralize time current

		public bool Mirror;									// Mirror shield active?

		public bool Rescue_Ship;							// Is it hostage shuttle?
		public bool Way_Back;								// Could he came back
		public int Hostages_On_Board;						// Hostages on board
		private Vector3 targetRotation;						// Rotation for shuttle	

		public int Shots_Got;								// Hostage shuttle ammo
		public int Shots_Max;								// Hostage shuttle ammo

		public bool Defence_Shield;							// Will creat defence shield?
		public bool Energy_Field;							// Will it create energy field?

		private float Time_For_Energy;						// Time for energy creation

		public GameObject Energy;							// Energy to create
		public GameObject Explosion;						// Explosion after death to create

		public int Position_Plus;							// Minimum space between two ships
		private float yVelocity;

//  ===============  Main Functions  ============   //

		void Start () {										// Saving start parameters
			// Line must be set before Calculate_Shot compares it with the enemy's line.
			Line_Calculation ();
			Health_Max = Health;
			// Starting the timer full lets the first shot fire as soon as a target qualifies.
			Time_After_Shot = Shot_Pause;
			Calculate_Shot ();
		}

		void Update () {									// Checks for all parameters
			if (Boss)
			{
				Calculate_Main_Health_Ammo ();
			}
			
			Calculate_Ship_Visual_Distruction ();
			Enemy = FindClosestEnemy ();

			if (Enemy != null) {
				gos = new GameObject[0];
			}

			// With bool operands, & evaluates both sides but gives the same result as &&.
			if (Boss == false & Paralized == false) {
				Calculate_Ship_Move ();
			}
			if (Paralized == false)
			{
				Calculate_Shot ();
			}
			// Mirror, shield, energy-field and rescue ships never fire, even with a target in
			// range.
			if (Enemy_On_Fire == true & Enemy != null & Paralized == false & Energy_Field == false & Defence_Shield == false & Mirror == false & Rescue_Ship == false)
			{
				Calculate_Shot_Pause ();
			}
			Line_Calculation ();
			if (Camera.main.GetComponent<Dialog_Window>().Tutorial == false)
			{
				Create_Energy ();
			}
			Calculate_Death ();
			if (Animation.Length != 0)
			{
				Calculate_Ship_Animation ();
			}
			Shield_Calculation ();
			if (Paralized == true)
			{
				Paralize_Calculation ();
				if (Paralize_Animation.Length != 0)
				{
					Calculate_Paralize_Animation ();
				}
			}
			if (Paralized == true)
			{
				// Shows or hides every child named "Paralized" to match the current state, once
				// per frame.
				foreach (Transform child in transform) 
				{
					if (child.gameObject.name == "Paralized") 
					{
						child.gameObject.SetActive(true); 
					}
				}
			}
			else 
			{
				foreach (Transform child in transform) 
				{
					if (child.gameObject.name == "Paralized") 
					{
						child.gameObject.SetActive(false); 
					}
				}
			}
		}

		/// <summary>
		/// Clicking a ship with no active shield attempts to buy one; Unity calls this only for
		/// objects with a collider.
		/// </summary>
		void OnMouseDown(){
			if (Shield == false) 
			{
				Make_Shield ();
			}
		}

//  ===============  Shooting Functions  ============   //

	public void Calculate_Shot_Pause () {								// Make shot on cooldown
		// Example: with Shot_Pause 1.5, a shot fires once 1.5 seconds have built up, then the
		// timer starts again from zero.
		Time_After_Shot += Time.deltaTime;

		if (Enemy == null ) {
			Time_After_Shot = 2f;
		}
		
		if (Time_After_Shot >= Shot_Pause & Enemy_On_Fire == true){
			Create_Shot ();
			Time_After_Shot = 0f;
		}	
	}

	public void Create_Shot () {										// Create shot
			GameObject shot = Instantiate (Shot_Type) as GameObject;
			var Ammo = shot.GetComponent<Ammunition_Parameters> ();

			if (Boss) {
				// The base fires from its own x but at the target's height, so its shot starts in
				// the target's lane.
				shot.transform.position = new Vector3 (gameObject.transform.position.x, Enemy.transform.position.y, -2f) ;
			}
			if (Boss == false) {
				shot.transform.position = gameObject.transform.position;
			}
			// The bullet gets its power, lane and target from this ship; Attack also becomes the
			// paralysis time.
			Ammo.Ammo_Power = Attack;
			Ammo.Line = Line;
			Ammo.Enemy = Enemy;
			Ammo.Paralize_Time = Attack;
	}

	public void Line_Calculation () {									// Calculations for line

		// Exact float equality: only y of 20, 10, 0, -10 or -20 maps to lanes 0 to 4, and any
		// other y leaves Line unchanged.
		if (renderer.transform.position.y == 20) {
			Line = 0;
		}

		if (renderer.transform.position.y == 10) {
			Line = 1;
		}

		if (renderer.transform.position.y == 0) {
			Line = 2;
		}

		if (renderer.transform.position.y == -10) {
			Line = 3;
		}

		if (renderer.transform.position.y == -20) {
			Line = 4;
		}
	}

	public GameObject FindClosestEnemy () {								// Find closest enemy for shot creation

		gos = GameObject.FindGameObjectsWithTag ("Enemy");
		// Min is reset every call and is read afterward by Calculate_Shot.
		Min = Mathf.Infinity;

		foreach (GameObject enemy in gos) {

			if (gos.Length != 0) {										// Checking for 1 enemy left
				
			var Script = enemy.GetComponent<Enemy_parameters> ();
			// Signed x difference, not an absolute distance. With the ship at x=-3, an enemy at
			// x=2 scores 5 and one at x=-4 scores -1, so the -1 enemy wins.
			float distanse = enemy.transform.position.x - transform.position.x;
				
				// & binds tighter than |, so a closer enemy counts if it is in the same row or is
				// an enemy boss.
				if (distanse < Min & transform.position.y == enemy.transform.position.y | distanse < Min & Script.Boss == true)
				{
					Closest_Enemy = enemy;
					Min = distanse;
				}
				// The base ignores rows and takes whichever enemy has the smallest signed
				// difference.
				if (distanse < Min & Boss == true) {
					Closest_Enemy = enemy;
					Min = distanse;
				}
			}

		}
		// Closest_Enemy is never cleared, so when nothing qualifies the previous target is
		// returned; a destroyed one compares equal to null in Unity.
		return Closest_Enemy;
	}

	public void Calculate_Shot () {										// Distance between ship and enemy
		if (Enemy != null) {

			var Script = Enemy.GetComponent<Enemy_parameters> ();

			// Three cases: a normal ship fires at a same-lane, non-boss enemy with Min of 0 or
			// more; a normal ship fires at an enemy boss when Min is 5 or less; the base fires
			// when Min is 4 or less. With no Enemy, Enemy_On_Fire keeps its old value.
			if (Min >= 0f & Line == Script.Line & Boss == false & Script.Boss == false |
				Boss == false & Script.Boss == true & Min <= 5f | Boss == true & Min <= 4f) {
				Enemy_On_Fire = true;
			} else {
				Enemy_On_Fire = false;
			}	
		}
	}

//  ===============  Ship AI Functions  ============   //

	private void Calculate_Ship_Move () {								// Ship movement
		// Truncated integer, for example 1920 / 2 gives 960.
		Position_Plus = (int)(Screen.width / Speed);

		// Ordinary ships only advance rightward until they reach Ship_Start_Position.x.
		if (Ship_Start_Position.x > gameObject.transform.position.x & Rescue_Ship == false) {
			transform.position = Vector3.MoveTowards (transform.position, Ship_Start_Position, Time.deltaTime * Speed);
		}

		if (Rescue_Ship == true & Way_Back == false) {
			// The rescue shuttle runs right to x=5 in its own row, then back to x=-6 once Way_Back
			// is set.
			transform.position = Vector3.MoveTowards (transform.position, new Vector3(5, transform.position.y, -2), Time.deltaTime * Speed);
		}

		if (Rescue_Ship == true & Way_Back == true) {
			transform.position = Vector3.MoveTowards (transform.position, new Vector3(-6, transform.position.y, -2), Time.deltaTime * Speed);
		}

		// MoveTowards does not overshoot, so the shuttle reaches exactly x=5, takes on one hostage
		// if the boss still has health, and turns back.
		if (Rescue_Ship == true & transform.position.x >= 5f) {
			if (Camera.main.GetComponent<Level_Main>().Boss_Health > 0) {
				Hostages_On_Board ++;
			
			}
			Way_Back = true;
		}
		if (Way_Back) {
			// Lerp with a small factor turns the shuttle gradually over many frames.
			transform.rotation = Quaternion.Lerp(transform.rotation, new Quaternion(0f, 0f, 180f, 0f), Time.deltaTime * 0.1f);
		
		}
		if (Rescue_Ship == true & Way_Back == true & transform.position.x <= -6f) {
			// Hostages are credited to the level only when the shuttle reaches x=-6, and then it
			// is destroyed.
			Camera.main.GetComponent<Level_Main>().Hostages_Total += Hostages_On_Board;
			Destroy (this.gameObject);
		
		}
	}

	//  ===============  Extra Ship Functions  ============   //
	private void Create_Energy () {										// Create energy after some time
		// The timer runs for every ship but resets only when energy spawns, which happens only for
		// the base or energy-field ships.
		Time_For_Energy += Time.deltaTime;

		// Every 15 seconds the base drops energy near x=-5 at a random height; energy-field ships
		// drop it at their own position.
		if (Boss == true & Time_For_Energy >= 15f) {
			GameObject ene = Instantiate (Energy) as GameObject;
			Energy_Script Sc = ene.GetComponent <Energy_Script> ();
			ene.transform.position = new Vector3 (-5, Random.Range(2, -2), -3f);
			Sc.Energy_To_Give = Energy_To_Build;
			Time_For_Energy = 0;
		}

		if (Energy_Field == true & Time_For_Energy >= 15f) {
			GameObject ene = Instantiate (Energy) as GameObject;
			Energy_Script Sc = ene.GetComponent<Energy_Script> ();
			ene.transform.position = gameObject.transform.position;
			Sc.Energy_To_Give = Energy_To_Build;
			Time_For_Energy = 0;
		}
	}

	private void Calculate_Death () {									// Explode ship
		Main_GUI Script = Camera.main.GetComponent<Main_GUI> ();

		// By precedence this is (Health<=0 and not Mirror) or (Health<=0 and not Defence_Shield),
		// so zero health destroys the ship unless both flags are set.
		if (Health <= 0 & Mirror == false | Health <= 0 & Defence_Shield == false) {
			if (gameObject != null) {
				Script.Button_Active [Field] = false;
			}
			Create_Explosion ();
			Destroy (this.gameObject);
		}

		// Mirror and defence-shield ships are removed silently, with no explosion, once they have
		// taken Shots_Max hits.
		if (Shots_Got >= Shots_Max & Defence_Shield == true | Shots_Got >= Shots_Max & Mirror == true) {
			if (gameObject != null) {
				Script.Button_Active [Field] = false;
			}
			Destroy (this.gameObject);
		}

	}

	private void Calculate_Ship_Visual_Distruction () {
		if (Mirror == false & Defence_Shield == false) {
			// Example: Health 30 of Health_Max 40 gives 0.75, which selects sprite 1. A negative
			// ratio matches no branch and keeps the current sprite.
			Destruction_Percent = (float) Health / Health_Max;
		} 
		else {
			// Shield-type ships count absorbed hits upward, so their sprite order below is
			// reversed; 2 of 8 hits gives 0.25, which selects sprite 0.
			Destruction_Percent = (float) Shots_Got  / Shots_Max;
		}
		if (Mirror == false & Defence_Shield == false) {
			if (Destruction_Percent > 0.75f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [0];
			}
			if (Destruction_Percent > 0.5f & Destruction_Percent <= 0.75f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [1];
			}
			if (Destruction_Percent > 0.25f & Destruction_Percent <= 0.5f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [2];
			}
			if (Destruction_Percent >= 0f & Destruction_Percent <= 0.25f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [3];
			}
		} 
		else {
			if (Destruction_Percent > 0.75f) {
				GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [3];
			}
			if (Destruction_Percent > 0.5f & Destruction_Percent <= 0.75f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [2];
			}
			if (Destruction_Percent > 0.25f & Destruction_Percent <= 0.5f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [1];
			}
			if (Destruction_Percent >= 0f & Destruction_Percent <= 0.25f) {
					GetComponent <SpriteRenderer>().sprite = Ship_Icons_2 [0];
			}
		}
	}

	public void Create_Explosion () {
		GameObject explosion = Instantiate (Explosion) as GameObject;
		explosion.transform.position = new Vector3 (transform.position.x, transform.position.y, -2f);
	}


	private void Shield_Calculation () {										// Shield calculation
		if (Shield) {
			// Shield_Health minus Shield_Power equals the health before the shield. Example:
			// health 20 plus power 10 gives Shield_Health 30, and the shield ends when Health
			// drops to 20.
			if (Health <= Shield_Health - Shield_Power) {
				Shield = false;
			}
		} 
		else {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (false); 
				}
			}
		}
	}

	private void Make_Shield () {
		// && has lower precedence than |, so this needs enough energy and a selected item of 21,
		// 22, 24, 26 or 29.
		if (Camera.main.GetComponent <Main_GUI>().Energy >= Camera.main.GetComponent <Main_GUI>().Shield_Power && 
		    Camera.main.GetComponent <Main_GUI>().Ship_Want_To_Create == 21 | 
		    Camera.main.GetComponent <Main_GUI>().Ship_Want_To_Create == 22 | 
		    Camera.main.GetComponent <Main_GUI>().Ship_Want_To_Create == 24 |
		    Camera.main.GetComponent <Main_GUI>().Ship_Want_To_Create == 26 |
		    Camera.main.GetComponent <Main_GUI>().Ship_Want_To_Create == 29) 
		{
			Shield = true;
			Shield_Power = Camera.main.GetComponent <Main_GUI>().Shield_Power;
			// Shield_Health is computed before Health is raised, so it equals the new Health.
			Shield_Health = Health + Shield_Power;
			Calculate_Shield_Visual ();
			Health += Shield_Power;
			Camera.main.GetComponent <Main_GUI>().Energy -= Shield_Power;
		}
	
	}

	private void Calculate_Main_Health_Ammo () {
		// Only Attack values 5, 10, 15, 20 or 25 pick bullets Shot[0] to Shot[4]; any other value
		// keeps the current Shot_Type.
		if (Attack == 5) {
			Shot_Type = Shot [0];
		}
		if (Attack == 10) {
			Shot_Type = Shot [1];
		}
		if (Attack == 15) {
			Shot_Type = Shot [2];
		}
		if (Attack == 20) {
			Shot_Type = Shot [3];
		}
		if (Attack == 25) {
			Shot_Type = Shot [4];
		}
	}

	//  ===============  Particle Functions  ============   //

	private void Paralize_Calculation () {
		Paralize_Time_Current += Time.deltaTime;
		// Paralysis lasts until the accumulated time passes Paralize_Time, then the counter resets
		// for the next paralysis.
		if (Paralize_Time_Current <= Paralize_Time) {
			Paralized = true;
		}
		if (Paralize_Time_Current > Paralize_Time) {
			Paralized = false;
			Paralize_Time_Current = 0;
		}
	}
	
	private void Calculate_Paralize_Animation () {
		shot += Time.deltaTime;

		// Advances one frame every 0.1 seconds. The wrap check after the increment keeps step in
		// range, because Update only calls this when the array is not empty.
		if (shot >= 0.1f) {
			GUI_Ship_Electrilized.normal.background = Paralize_Animation[step];
			step ++;
			shot = 0;
		}
		if (step >= Paralize_Animation.Length) {
			step = 0;
		}
	}

	private void Calculate_Ship_Animation () {
		Shot_a += Time.deltaTime;

		if (Shot_a >= 0.1f) {
			// Same 0.1-second frame stepping as the paralysis animation, writing into a separate
			// style.
			GUI_Ship_Animation.normal.background = Animation[Step_a];
			Step_a ++;
			Shot_a = 0;
		}
		if (Step_a >= Animation.Length) {
			Step_a = 0;
		}
	}

//  ===============  Shield Functions  ============   //

	private void Calculate_Shield_Visual () {
		Main_GUI Script = Camera.main.GetComponent <Main_GUI> ();
		 // Powers 5, 10, 15, 20 and 30 map to Shield_Icon 0, 1, 2, 2 and 2; any other power leaves
		 // the "Shield" child unchanged.
		 if (Shield_Power == 5) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (true);
					child.gameObject.GetComponent <SpriteRenderer>().sprite = Script.Shield_Icon [0];
				}
			}
		}
		if (Shield_Power == 10) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (true); 
					child.gameObject.GetComponent <SpriteRenderer>().sprite = Script.Shield_Icon [1];
				}
			}
		}
		if (Shield_Power == 15) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (true);
					child.gameObject.GetComponent <SpriteRenderer>().sprite = Script.Shield_Icon [2];
				}
			}
		}
		if (Shield_Power == 20) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (true);
					child.gameObject.GetComponent <SpriteRenderer>().sprite = Script.Shield_Icon [2];
				}
			}
		}
		if (Shield_Power == 30) {
			foreach (Transform child in transform) {
				if (child.gameObject.name == "Shield") {
					child.gameObject.SetActive (true);
					child.gameObject.GetComponent <SpriteRenderer>().sprite = Script.Shield_Icon [2];
				}
			}
		}
	}
}
