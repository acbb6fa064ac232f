/*
 * Runs the pre-battle fleet setup screen: a bottom row of up to eight cells, a scrollable grid of
 * up to 35 choices, and back and start buttons, all drawn in OnGUI while
 * Main_Menu.Prepaire_To_Battle is set. Picking a grid entry writes its type id into
 * Main_GUI.Ship_Type at Cell_To_Build. Calculate_Ship_Information then refreshes the name, image
 * and text held on Upgrade_window, Change_Folder_Position moves the marker to the next cell on the
 * right, and Calculate_Start_Button decides whether the start button appears. State is shared
 * through components on the main camera, which are looked up again on every use. Start must run
 * before OnGUI so the cell rectangles exist, and Update refreshes grid textures and touch
 * scrolling every frame.
 */
using UnityEngine;

public class Ship_Choise_Script : MonoBehaviour {
	/// <summary>
	/// One style per grid slot, indexed like Ship_To_Choose_Type; Apply_GUI_Texture reads slots 0
	/// to 34, so it needs at least 35 entries.
	/// </summary>
	public GUIStyle[] GUI_Ship_To_Choose;
	/// <summary>
	/// Style of the marker drawn over the cell that will receive the next pick.
	/// </summary>
	public GUIStyle GUI_Icon_Folder;
	/// <summary>
	/// Screen rectangle of that marker, copied from Cells_Position.
	/// </summary>
	public Rect Icon_Folder_Position;
	/// <summary>
	/// Type id shown in each grid slot; the same id is written into Main_GUI.Ship_Type and
	/// Upgrade_window.Button_Pressed when the slot is clicked, and it selects the slot's texture
	/// from Ships_List.
	/// </summary>
	public int[] Ship_To_Choose_Type;
	public GUIStyle[] GUI_Cell_Ship_Type = new GUIStyle[35];
	/// <summary>
	/// One rectangle per bottom-row cell, filled by Rect_Calculation; with eight entries,
	/// Cells_Total must stay at or below 8.
	/// </summary>
	private Rect[] Cells_Position = new Rect[8];
	/// <summary>
	/// Number of grid slots drawn; OnGUI draws nothing for values outside 1 to 35.
	/// </summary>
	public int Ships_Total;
	/// <summary>
	/// Number of active bottom-row cells, expected in 1 to 8 by the per-count branches below.
	/// </summary>
	public int Cells_Total;
	/// <summary>
	/// Index of the cell that the next grid pick fills; it is moved by cell clicks and by
	/// Change_Folder_Position.
	/// </summary>
	public int Cell_To_Build;
	public int Button_Pressed;
	public Texture2D Texture_To_Apply;
	/// <summary>
	/// Textures indexed by type id: 0 to 34 for grid backgrounds, plus 35 to 38, 48 and 50 for the
	/// description image, so it needs at least 51 entries.
	/// </summary>
	public Texture2D[] Ships_List;
	/// <summary>
	/// Images for ids 21, 22, 24, 26 and 29, read at indexes 0 to 4.
	/// </summary>
	public Texture2D[] Shield_Texture;
	/// <summary>
	/// Scroll offset of the grid, changed both by GUI.BeginScrollView and by touch drags in Update.
	/// </summary>
	public Vector2 scrollPosition = new Vector2 (0, 0);
	/// <summary>
	/// Controls whether the start button is drawn; it is set by Calculate_Start_Button and cleared
	/// by the back and start buttons.
	/// </summary>
	private bool Start_Button;
	/// <summary>
	/// Holds the first touch of the current frame between reads.
	/// </summary>
	private Touch touch;

	/// <summary>
	/// Fills the description panel from the current Upgrade_window.Button_Pressed, picks the
	/// starting cell, resets every active cell to id 34 and builds the cell rectangles.
	/// </summary>
	void Start () {
		Calculate_Ship_Information ();
		Change_Folder_Start_Position ();
		Main_GUI Type = Camera.main.GetComponent<Main_GUI> ();
		for (int i=0; i<Cells_Total; i++) {
			// Only the first Cells_Total entries are reset; Main_GUI.Ship_Type must hold at least
			// that many. A value of 34 is not the 48 that Calculate_Start_Button and
			// Change_Folder_Position test for.
			Type.Ship_Type[i] = 34;
		}

		Rect_Calculation ();
		Icon_Folder_Position = Cells_Position [0];

	}

	/// <summary>
	/// Runs every frame, whether or not the setup screen is visible.
	/// </summary>
	void Update () {
		Apply_GUI_Texture ();

		if (Input.touchCount > 0) {
			 // Only the first touch counts; other fingers are ignored.
			 touch = Input.touches[0];
		
			// Drags move the grid directly. The vertical delta is added and the horizontal delta
			// is subtracted, so a finger moving 10 pixels right lowers scrollPosition.x by 10.
			if (touch.phase == TouchPhase.Moved) {
				scrollPosition.y += touch.deltaPosition.y;
				scrollPosition.x -= touch.deltaPosition.x;
			}
		}
	
	}

	/// <summary>
	/// Everything is drawn and handled only while Prepaire_To_Battle is true. Unity calls OnGUI
	/// several times per frame, and a GUI.Button call both draws the button and reports a click.
	/// </summary>
	public void OnGUI () {
		// Depth 1 sets this GUI's draw order relative to other OnGUI scripts.
		GUI.depth = 1;

		// These local handles are fetched again on each OnGUI call. The code below still calls
		// Camera.main.GetComponent directly in many places, but both forms reach the same
		// components.
		Main_Menu Level_Gui = Camera.main.GetComponent<Main_Menu> ();
		Main_GUI Type = Camera.main.GetComponent<Main_GUI> ();
		Upgrade_window Parameters = Camera.main.GetComponent<Upgrade_window> ();
		Localization Language = Camera.main.GetComponent<Localization> ();
		Interface_script Interface = Camera.main.GetComponent<Interface_script> ();
	


		//----Battle Start UI
		if (Camera.main.GetComponent<Main_Menu> ().Prepaire_To_Battle) {
		//----Battle Start UI BackButton
			if (GUI.Button (new Rect (0,Screen.height/7*6,Screen.height/7,Screen.height/7), string.Empty, Parameters.GUI_Back_Button)) {
					
				// While Dialog_Window.Tutorial is set, the back button is drawn but does nothing.
				if (!Camera.main.GetComponent<Dialog_Window> ().Tutorial) {
					// Leaving setup returns to the space view, sets the panel id to 48, scrolls
					// the grid to the top and hides the start button.
					Level_Gui.Prepaire_To_Battle = false;
					Level_Gui.Space_Active = true;
					Parameters.Button_Pressed = 48;
					scrollPosition = new Vector2 (0, 0);
					Start_Button = false;
				}
			}
		//----Battle Start UI Warning Text
				GUI.Label (new Rect (0, 0, Screen.width, Screen.height / 7), Language.Your_Ships, Camera.main.GetComponent<Main_Menu> ().GUI_Level);
		//----Battle Start UI Icon Folder
				GUI.Label (Icon_Folder_Position, string.Empty, GUI_Icon_Folder);
		//-----Battle Start UI Start Battle Button
		if (Start_Button) {
				// The start button spans six cell widths, one cell row above the bottom cell row.
				if (GUI.Button (new Rect (0, Screen.height/7*5, Screen.height/7*6, Screen.height/7), Language.Start_Button, Camera.main.GetComponent<Main_Menu>().GUI_Level)) {
			
					// The single | is a plain boolean OR here: the press counts outside the
					// tutorial, or at tutorial step 7.
					if (!Camera.main.GetComponent<Dialog_Window>().Tutorial 
						    | Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number == 7) {
					//---Battle Start Open Menu Bar
						Level_Gui.Prepaire_To_Battle = false;
						Start_Button = false;
						Level_Gui.Fight_Active = true;
						Level_Gui.Interface = true;
						Camera.main.GetComponent<Interface_script>().Time_left = Camera.main.GetComponent<Level_Main> ().Time_Total;
						Camera.main.GetComponent<Level_Main> ().Level_Begin = true;
						Camera.main.GetComponent<Level_Main> ().Victory_To_Make = 0;
						Camera.main.GetComponent<Level_Main> ().Defeat_To_Make = 0;
						Camera.main.GetComponent<Level_Main>().Calculate_Goals();
						Interface.Calculate_Interface_Font();
						Camera.main.GetComponent<Level_Main> ().Level_Type_Calculation ();
					
						//----Tutorial Activation
						if (Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number == 7) {
							Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number ++;
							Camera.main.GetComponent<Level_Main>().ship_type = 50;
							Camera.main.GetComponent<Level_Main>().pause = 0;
							for (int i=0; i<35; i++) {
								Camera.main.GetComponent<Main_GUI>().Button_Active[i] = true;
							}
							for (int i=0; i<35; i++) {
								Camera.main.GetComponent<Level_Main>().Button_Active[i] = true;
							}
							Camera.main.GetComponent<Main_GUI>().Button_Active[12] = false;
							Camera.main.GetComponent<Level_Main>().Button_Active[22] = false;
							Camera.main.GetComponent<Main_GUI>().Energy = 0;

						}
					
					
					}
			}
		}
		//----Battle Start UI Buttons
			for (int i=0; i<Cells_Total; i++) {
			
				// Clicking a cell makes it the build target, shows its current type in the panel
				// and moves the marker onto it. It does not call Calculate_Start_Button.
				if (GUI.Button (Cells_Position[i], string.Empty, Type.GUI_Ship_Type[Type.Ship_Type[i]])) {
					Cell_To_Build = i;
					Parameters.Button_Pressed = Type.Ship_Type[i];
					Calculate_Ship_Information ();
					Calculate_Icon_Folder_Position ();
				
				}

			}

			//----Battle Start UI Scroll View

		scrollPosition = GUI.BeginScrollView (new Rect (0, Screen.height/7, Screen.height, Screen.height/7*4), scrollPosition, new Rect (0, 0, (int)(Screen.height*0.95f), (Screen.height/7)+(Screen.height/7*(Ships_Total/5))));
		//----Battle Start UI Ship List

		
		//----Battle Start UI Ship List 1 line
		if (Ships_Total <= 5) {
			for (int i = 0; i < Ships_Total; i++) {
				// The || binds looser than |, so this reads as Button && (!Tutorial | step == 6).
				// GUI.Button is evaluated first and the button is always drawn; only the click is
				// gated by the tutorial.
				if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]) 
					    && !Camera.main.GetComponent<Dialog_Window>().Tutorial | Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number == 6) {
					// A pick writes the type into the target cell, shows its description, moves
					// the marker right and re-checks the start button, in that order.
					// Change_Folder_Position reads the just-written cell.
					Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
					Parameters.Button_Pressed = Ship_To_Choose_Type [i];
					Calculate_Ship_Information ();
					Change_Folder_Position ();
					Calculate_Start_Button ();
					
					//----Tutorial Dialog 6-7
					if (Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number == 6) {
						Camera.main.GetComponent<Dialog_Window>().Tutorial_Dialog_String_Number = 7;
					}
				}
			}
				}

		//----Battle Start UI Ship List 2 line
		if (Ships_Total >= 6 & Ships_Total <= 10) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i])) {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					
					}
				}
			for (int i = 5; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i])) {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}

			}

		//----Battle Start UI Ship List 3 line
		if (Ships_Total >= 11 & Ships_Total <= 15) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 5; i < 10; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 10; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-10) * Screen.height / 7), Screen.height / 7*2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			}

		//----Battle Start UI Ship List 4 line
		if (Ships_Total >= 16 & Ships_Total <= 20) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 5; i < 10; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 10; i < 15; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-10) * Screen.height / 7), Screen.height / 7*2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
			
				}
			for (int i = 15; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-15) * Screen.height / 7), Screen.height / 7*3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			}		

		//----Battle Start UI Ship List 5 line
		if (Ships_Total >= 21 & Ships_Total <= 25) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 5; i < 10; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 10; i < 15; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-10) * Screen.height / 7), Screen.height / 7*2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 15; i < 20; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-15) * Screen.height / 7), Screen.height / 7*3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 20; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-20) * Screen.height / 7), Screen.height / 7*4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			}

		//----Battle Start UI Ship List 6 line
		if (Ships_Total >= 26 & Ships_Total <= 30) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 5; i < 10; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 10; i < 15; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-10) * Screen.height / 7), Screen.height / 7*2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 15; i < 20; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-15) * Screen.height / 7), Screen.height / 7*3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 20; i < 25; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-20) * Screen.height / 7), Screen.height / 7*4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 25; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-25) * Screen.height / 7), Screen.height / 7*5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			}

		//----Battle Start UI Ship List 7 line
		if (Ships_Total >= 31 & Ships_Total <= 35) {
			for (int i = 0; i < 5; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + (i * Screen.height / 7), 0, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 5; i < 10; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-5) * Screen.height / 7), Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 10; i < 15; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-10) * Screen.height / 7), Screen.height / 7*2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 15; i < 20; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-15) * Screen.height / 7), Screen.height / 7*3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 20; i < 25; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-20) * Screen.height / 7), Screen.height / 7*4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			for (int i = 25; i < 30; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-25) * Screen.height / 7), Screen.height / 7*5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}

			for (int i = 30; i < Ships_Total; i++) {
						if (GUI.Button (new Rect (Screen.height / 7 + ((i-30) * Screen.height / 7), Screen.height / 7*6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Ship_To_Choose [i]))  {
						Type.Ship_Type [Cell_To_Build] = Ship_To_Choose_Type [i];
						Parameters.Button_Pressed = Ship_To_Choose_Type [i];
						Calculate_Ship_Information ();
						Change_Folder_Position ();
						Calculate_Start_Button ();
					}
				}
			}
				
				
				// Pairs with BeginScrollView and runs only inside the Prepaire_To_Battle branch,
				// so begin and end always match.
				GUI.EndScrollView ();
		}
	}

	/// <summary>
	/// Sets each of the 35 grid slots' background to Ships_List at that slot's type id. The inner
	/// loop only matches ids 0 to 34, so a slot holding any other id keeps its previous background.
	/// </summary>
	void Apply_GUI_Texture () {
	
		for (int i=0; i<35; i++) {
			for (int j = 0; j<35; j++) {
				if (Ship_To_Choose_Type[i] == j) {
					GUI_Ship_To_Choose[i].normal.background = Ships_List[j];
				}
			}
		}

	}
	
	/// <summary>
	/// Bottom-row cells are square, one seventh of the screen height, alternating outward from the
	/// horizontal center. With width 1920 and height 700, cell 0 is at x = 860, cell 1 at 960, cell
	/// 2 at 760 and cell 3 at 1060, all at y = 600. Left to right the order is 6, 4, 2, 0, 1, 3, 5,
	/// 7.
	/// </summary>
	private void Rect_Calculation () {
		Cells_Position [0] = new Rect (Screen.width/2-(Screen.height/7), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [1] = new Rect (Screen.width/2, Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [2] = new Rect (Screen.width/2-((Screen.height/7)*2), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [3] = new Rect (Screen.width/2+((Screen.height/7)), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [4] = new Rect (Screen.width/2-((Screen.height/7)*3), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [5] = new Rect (Screen.width/2+((Screen.height/7)*2), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [6] = new Rect (Screen.width/2-((Screen.height/7)*4), Screen.height/7*6, Screen.height/7, Screen.height/7);
		Cells_Position [7] = new Rect (Screen.width/2+((Screen.height/7)*3), Screen.height/7*6, Screen.height/7, Screen.height/7);
	}
	/// <summary>
	/// Moves the marker onto Cell_To_Build. It needs Rect_Calculation to have run first to get a
	/// real position.
	/// </summary>
	void Calculate_Icon_Folder_Position () {
		Icon_Folder_Position = Cells_Position [Cell_To_Build];
	}

	/// <summary>
	/// Shows the start button once every active cell holds an id other than 48. Within Cells_Total
	/// 1 to 8 it only ever sets the flag to true; it sets false only when Cells_Total is outside
	/// that range.
	/// </summary>
	void Calculate_Start_Button () {
		Main_GUI Ships = Camera.main.GetComponent<Main_GUI> ();
		if (Cells_Total == 1) {
			if (Ships.Ship_Type[0] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 2) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 3) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 4) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48 & Ships.Ship_Type[3] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 5) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48 & Ships.Ship_Type[3] != 48
			    & Ships.Ship_Type[4] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 6) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48 & Ships.Ship_Type[3] != 48
			    & Ships.Ship_Type[4] != 48  & Ships.Ship_Type[5] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 7) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48 & Ships.Ship_Type[3] != 48
			    & Ships.Ship_Type[4] != 48  & Ships.Ship_Type[5] != 48  & Ships.Ship_Type[6] != 48) {
				Start_Button = true;
			}
		} else if (Cells_Total == 8) {
			if (Ships.Ship_Type[0] != 48 & Ships.Ship_Type[1] != 48 & Ships.Ship_Type[2] != 48 & Ships.Ship_Type[3] != 48
			    & Ships.Ship_Type[4] != 48  & Ships.Ship_Type[5] != 48  & Ships.Ship_Type[6] != 48 & Ships.Ship_Type[7] != 48) {
				Start_Button = true;
			}
		} else {Start_Button = false;}	
	}
	

	/// <summary>
	/// Advances the target one cell to the right in screen order (6→4→2→0→1→3→5→7), but only when
	/// the current cell holds an id other than 48 and the next cell is within Cells_Total. The
	/// checks run top to bottom, so a move from 0 can chain: from 0 with cells 1 and 3 filled and
	/// Cells_Total 6, the target becomes 1, then 3, then 5. Moves from 2, 4 or 6 go only one step,
	/// because the later checks have already been passed.
	/// </summary>
	void Change_Folder_Position () {
		if (Cell_To_Build == 0 && Cells_Total >= 2 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [0] != 48) {
			Cell_To_Build = 1;
		}
		if (Cell_To_Build == 1 && Cells_Total >= 4 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [1] != 48) {
			Cell_To_Build = 3;
		}
		if (Cell_To_Build == 2 && Cells_Total >= 3 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [2] != 48) {
			Cell_To_Build = 0;
		}
		if (Cell_To_Build == 3 && Cells_Total >= 6 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [3] != 48) {
			Cell_To_Build = 5;
		}
		if (Cell_To_Build == 4 && Cells_Total >= 5 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [4] != 48) {
			Cell_To_Build = 2;
		}
		if (Cell_To_Build == 5 && Cells_Total >= 8 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [5] != 48) {
			Cell_To_Build = 7;
		}
		if (Cell_To_Build == 6 && Cells_Total >= 7 && Camera.main.GetComponent<Main_GUI> ().Ship_Type [6] != 48) {
			Cell_To_Build = 4;
		}
		Calculate_Icon_Folder_Position ();
	}
	/// <summary>
	/// Starts at the leftmost active cell: Cells_Total 1 or 2 gives cell 0, 3 or 4 gives 2, 5 or 6
	/// gives 4, and 7 or 8 gives 6. Any other count leaves Cell_To_Build unchanged.
	/// </summary>
	public void Change_Folder_Start_Position () {
		if (Cells_Total == 1) {
			Cell_To_Build = 0;
		}
		if (Cells_Total == 2) {
			Cell_To_Build = 0;
		}
		if (Cells_Total == 3) {
			Cell_To_Build = 2;
		}
		if (Cells_Total == 4) {
			Cell_To_Build = 2;
		}
		if (Cells_Total == 5) {
			Cell_To_Build = 4;
		}
		if (Cells_Total == 6) {
			Cell_To_Build = 4;
		}
		if (Cells_Total == 7) {
			Cell_To_Build = 6;
		}
		if (Cells_Total == 8) {
			Cell_To_Build = 6;
		}
		Calculate_Icon_Folder_Position ();
	}

	/// <summary>
	/// Fills Upgrade_window's name, image and information text from Button_Pressed, using the
	/// Localization tables indexed by the same id. Each branch compares for equality, so at most
	/// one applies. Ids without a branch, such as 49 or above 50, leave every field as it was. Ids
	/// 0, 48 and 50 do not set Update_Text, so the previous text stays.
	/// </summary>
	public void Calculate_Ship_Information () {
		Upgrade_window Parameters = Camera.main.GetComponent<Upgrade_window> ();
		Main_GUI Type = Camera.main.GetComponent<Main_GUI> ();
		Localization Language = Camera.main.GetComponent<Localization> ();
		if (Parameters.Button_Pressed == 0 ) {
			Parameters.Ship_Name = "Elis";
			// Ship ids take their image from the first icon on the matching Main_GUI.Ship entry,
			// which must carry a Ship_parameters component.
			Parameters.Ship_Image = Type.Ship[0].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[0];
		}
		if (Parameters.Button_Pressed == 1 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[1];
			Parameters.Ship_Name = "E-1";
			Parameters.Ship_Image = Type.Ship[1].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[1];
		}
		if (Parameters.Button_Pressed == 2 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[2];
			Parameters.Ship_Name = "Xenia";
			Parameters.Ship_Image = Type.Ship[2].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[2];
		}
		if (Parameters.Button_Pressed == 3 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[3];
			Parameters.Ship_Name = "X-AT";
			Parameters.Ship_Image = Type.Ship[3].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[3];
		}
		if (Parameters.Button_Pressed == 4 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[4];
			Parameters.Ship_Name = "X-Mid";
			Parameters.Ship_Image = Type.Ship[4].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[4];
		}
		if (Parameters.Button_Pressed == 5 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[5];
			Parameters.Ship_Name = "X-D";
			Parameters.Ship_Image = Type.Ship[5].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[5];
		}
		if (Parameters.Button_Pressed == 6 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[6];
			Parameters.Ship_Name = "T-Wolf";
			Parameters.Ship_Image = Type.Ship[6].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[6];
		}
		if (Parameters.Button_Pressed == 7 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[7];
			Parameters.Ship_Name = "T-Eagle";
			Parameters.Ship_Image = Type.Ship[7].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[7];
		}
		if (Parameters.Button_Pressed == 8 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[8];
			Parameters.Ship_Name = "T-Oak";
			Parameters.Ship_Image = Type.Ship[8].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[8];
		}
		if (Parameters.Button_Pressed == 9 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[9];
			Parameters.Ship_Name = "S-Cougar";
			Parameters.Ship_Image = Type.Ship[9].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[9];
		}
		if (Parameters.Button_Pressed == 10 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[10];
			Parameters.Ship_Name = "S-Fox";
			Parameters.Ship_Image = Type.Ship[10].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[10];
		}
		if (Parameters.Button_Pressed == 11 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[11];
			Parameters.Ship_Name = "S-Python";
			Parameters.Ship_Image = Type.Ship[11].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[11];
		}
		if (Parameters.Button_Pressed == 12 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[12];
			Parameters.Ship_Name = "N-Tiger";
			Parameters.Ship_Image = Type.Ship[12].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[12];
		}
		if (Parameters.Button_Pressed == 13 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[13];
			Parameters.Ship_Name = "N-Bear";
			Parameters.Ship_Image = Type.Ship[13].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[13];
		}
		if (Parameters.Button_Pressed == 14 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[14];
			Parameters.Ship_Name = "N-Rock";
			Parameters.Ship_Image = Type.Ship[14].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[14];
		}
		if (Parameters.Button_Pressed == 15 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[15];
			Parameters.Ship_Name = "W-Strom";
			Parameters.Ship_Image = Type.Ship[15].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[15];
		}
		if (Parameters.Button_Pressed == 16 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[16];
			Parameters.Ship_Name = "W-Mort";
			Parameters.Ship_Image = Type.Ship[16].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[16];
		}
		if (Parameters.Button_Pressed == 17 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[17];
			Parameters.Ship_Name = "M-Wind";
			Parameters.Ship_Image = Type.Ship[17].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[17];
		}
		if (Parameters.Button_Pressed == 18 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[18];
			Parameters.Ship_Name = "M-Sile";
			Parameters.Ship_Image = Type.Ship[18].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[18];
		}
		if (Parameters.Button_Pressed == 19 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[19];
			Parameters.Ship_Name = "I-Dawn";
			Parameters.Ship_Image = Type.Ship[19].GetComponent<Ship_parameters> ().Ship_Icons [0];		
			Parameters.Ship_Information = Language.Ship_Discription[19];
		}
		if (Parameters.Button_Pressed == 20 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[20];
			Parameters.Ship_Name = "I-Sun";
			Parameters.Ship_Image = Type.Ship[20].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[20];
		}
		if (Parameters.Button_Pressed == 21 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[21];
			Parameters.Ship_Name = "Shield";
			// Ids 21, 22, 24, 26 and 29 use Shield_Texture 0 to 4 in that order instead of a ship
			// prefab icon.
			Parameters.Ship_Image = Shield_Texture [0];
			Parameters.Ship_Information = Language.Ship_Discription[21];
		}
		if (Parameters.Button_Pressed == 22 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[22];
			Parameters.Ship_Name = "Shield";
			Parameters.Ship_Image = Shield_Texture [1];	
			Parameters.Ship_Information = Language.Ship_Discription[22];
		}
		if (Parameters.Button_Pressed == 23 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[23];
			Parameters.Ship_Name = "Field";
			Parameters.Ship_Image = Type.Ship[23].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[23];
		}
		if (Parameters.Button_Pressed == 24 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[24];
			Parameters.Ship_Name = "Shield";
			Parameters.Ship_Image = Shield_Texture [2];	
			Parameters.Ship_Information = Language.Ship_Discription[24];
		}
		if (Parameters.Button_Pressed == 25 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[25];
			Parameters.Ship_Name = "Mirror";
			Parameters.Ship_Image = Type.Ship[25].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[25];
		}
		if (Parameters.Button_Pressed == 26 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[26];
			Parameters.Ship_Name = "Shield";
			Parameters.Ship_Image = Shield_Texture [3];	
			Parameters.Ship_Information = Language.Ship_Discription[26];
		}
		if (Parameters.Button_Pressed == 27 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[27];
			Parameters.Ship_Name = "Field";
			Parameters.Ship_Image = Type.Ship[27].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[27];
		}
		if (Parameters.Button_Pressed == 28 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[28];
			Parameters.Ship_Name = "Mirror";
			Parameters.Ship_Image = Type.Ship[28].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[28];
		}
		if (Parameters.Button_Pressed == 29 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[29];
			Parameters.Ship_Name = "Shield";
			Parameters.Ship_Image = Shield_Texture [4];	
			Parameters.Ship_Information = Language.Ship_Discription[29];
		}
		if (Parameters.Button_Pressed == 30 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[30];
			Parameters.Ship_Name = "Y-P";
			Parameters.Ship_Image = Type.Ship[30].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[30];
		}
		if (Parameters.Button_Pressed == 31 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[31];
			Parameters.Ship_Name = "ST-EN";
			Parameters.Ship_Image = Type.Ship[31].GetComponent<Ship_parameters> ().Ship_Icons [0];	
			Parameters.Ship_Information = Language.Ship_Discription[31];
		}
		if (Parameters.Button_Pressed == 32 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[32];
			Parameters.Ship_Name = "ST-EN";
			Parameters.Ship_Image = Type.Ship[32].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[32];
		}
		if (Parameters.Button_Pressed == 33 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[33];
			Parameters.Ship_Name = "Y-S";
			Parameters.Ship_Image = Type.Ship[33].GetComponent<Ship_parameters> ().Ship_Icons [0];
			Parameters.Ship_Information = Language.Ship_Discription[33];
		}
		if (Parameters.Button_Pressed == 34 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[34];
			Parameters.Ship_Name = "ENERGY";
			// Ids 34 to 38 map to Energy_Icon 0 to 4 on Upgrade_window. Id 34 is the value Start
			// places in every cell.
			Parameters.Ship_Image = Parameters.Energy_Icon[0];
			Parameters.Ship_Information = Language.Ship_Discription[34];
		}
		if (Parameters.Button_Pressed == 35 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[35];
			Parameters.Ship_Name = "ENERGY";
			Parameters.Ship_Image = Parameters.Energy_Icon[1];	
			Parameters.Ship_Information = Language.Ship_Discription[35];
		}
		if (Parameters.Button_Pressed == 36 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[36];
			Parameters.Ship_Name = "ENERGY";
			Parameters.Ship_Image = Parameters.Energy_Icon[2];	
			Parameters.Ship_Information = Language.Ship_Discription[36];
		}
		if (Parameters.Button_Pressed == 37 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[37];
			Parameters.Ship_Name = "ENERGY";
			Parameters.Ship_Image = Parameters.Energy_Icon[3];	
			Parameters.Ship_Information = Language.Ship_Discription[37];
		}
		if (Parameters.Button_Pressed == 38 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[38];
			Parameters.Ship_Name = "ENERGY";
			Parameters.Ship_Image = Parameters.Energy_Icon[4];	
			Parameters.Ship_Information = Language.Ship_Discription[38];
		}
		if (Parameters.Button_Pressed == 39 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[39];
			Parameters.Ship_Name = "CELL";
			// Ids 39 to 47 reuse Ships_List entries 35 to 38, so several ids share one image: 40,
			// 42 and 44 share entry 36; 43 and 46 share entry 38; 41 and 45 share entry 37; and 39
			// and 47 share entry 35.
			Parameters.Ship_Image = Ships_List[35];	
			Parameters.Ship_Information = Language.Ship_Discription[39];
		}
	
		if (Parameters.Button_Pressed == 40 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[40];
			Parameters.Ship_Name = "Armor";
			Parameters.Ship_Image = Ships_List[36];	
			Parameters.Ship_Information = Language.Ship_Discription[40];
		}
		if (Parameters.Button_Pressed == 41 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[41];
			Parameters.Ship_Name = "Attack";
			Parameters.Ship_Image = Ships_List[37];	
			Parameters.Ship_Information = Language.Ship_Discription[41];
		}
		if (Parameters.Button_Pressed == 42 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[42];
			Parameters.Ship_Name = "Armor";
			Parameters.Ship_Image = Ships_List[36];	
			Parameters.Ship_Information = Language.Ship_Discription[42];
		}
		if (Parameters.Button_Pressed == 43 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[43];
			Parameters.Ship_Name = "Armor";
			Parameters.Ship_Image = Ships_List[38];	
			Parameters.Ship_Information = Language.Ship_Discription[43];
		}
		if (Parameters.Button_Pressed == 44 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[44];
			Parameters.Ship_Name = "Armor";
			Parameters.Ship_Image = Ships_List[36];	
			Parameters.Ship_Information = Language.Ship_Discription[44];
		}
		if (Parameters.Button_Pressed == 45 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[45];
			Parameters.Ship_Name = "Attack";
			Parameters.Ship_Image = Ships_List[37];	
			Parameters.Ship_Information = Language.Ship_Discription[45];
		}
		if (Parameters.Button_Pressed == 46 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[46];
			Parameters.Ship_Name = "Armor";
			Parameters.Ship_Image = Ships_List[38];	
			Parameters.Ship_Information = Language.Ship_Discription[46];
		}
		if (Parameters.Button_Pressed == 47 ) {
			Parameters.Update_Text = Language.Upgrade_Discription[47];
			Parameters.Ship_Name = "CELL";
			Parameters.Ship_Image = Ships_List[35];	
			Parameters.Ship_Information = Language.Ship_Discription[47];
		}
		if (Parameters.Button_Pressed == 48 ) {
			// For 48 the name comes from the upgrade-description table rather than a literal, and
			// Update_Text is left untouched.
			Parameters.Ship_Name = Language.Upgrade_Discription[48];
			Parameters.Ship_Image = Ships_List[48];	
			Parameters.Ship_Information = Language.Ship_Discription[48];
		}
		if (Parameters.Button_Pressed == 50 ) {
			Parameters.Ship_Name = Language.Upgrade_Discription[50];
			Parameters.Ship_Image = Ships_List[50];	
			Parameters.Ship_Name = "C&D";
			Parameters.Ship_Information = Language.Ship_Discription[50];
		}	
	}
}
