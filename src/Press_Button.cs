/*
 * Places a player ship on a clicked build cell. A click on this object's collider calls
 * Pressing_Button, which checks the build state shared on Main_GUI and Main_Menu. When a build is
 * allowed, it records the cell in Field_Pressed, spends the energy, creates the ship and ends
 * build mode.
 */
using UnityEngine;

public class Press_Button : MonoBehaviour {

	/// <summary>
	/// Index of this cell in Main_GUI.Button_Active. It must be a valid index, because every term
	/// of the test below reads that array.
	/// </summary>
	public int Button_Pressed;
	
	void Start(){
	}

	void Update () {
	
	}
	
	public void Pressing_Button () {
		Main_GUI main = Camera.main.GetComponent<Main_GUI>();
		Main_Menu Gui_menu = Camera.main.GetComponent<Main_Menu>();
		// The single & and | evaluate every operand, and && binds loosest. The test therefore
		// passes when the game is ready to build, the cell is free and the ship type is below 21
		// or one of 23, 25, 27, 28, 30, 31, 32, 33 or 50, and then energy covers the cost while
		// Interface is true. For example, type 22 fails whatever the energy.
		if (main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create < 21
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 30
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 25
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 28
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 23
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 27
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 31
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 32
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 33
			|main.Ready_To_Build == true & !main.Button_Active[Button_Pressed] & main.Ship_Want_To_Create == 50
			&& main.Energy >= main.Energy_For_Ship & Gui_menu.Interface == true) {
			main.Field_Pressed = Button_Pressed;
			// A rescue ship leaves the cell unmarked, so the same cell can be built on again.
			if (!main.Ship[main.Ship_Want_To_Create].GetComponent<Ship_parameters>().Rescue_Ship) {
				main.Button_Active[Button_Pressed] = true;
				}
			main.Energy -= main.Energy_For_Ship;
			main.Create_Players_Ship();
			main.Ready_To_Build = false;
		}
	}

	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider.
	/// </summary>
	void OnMouseDown() {
		Pressing_Button ();
	}
}
