/*
 * Runs an upgrade-tree screen built with Unity's immediate-mode GUI: a full-screen scrolling grid
 * of 47 numbered upgrade buttons, a centred popup for the selected upgrade, and a side panel with
 * ship details. Clicking tree button n stores n in Button_Pressed, recomputes the prerequisite
 * flag Upgrade_Done_Bool from the Upgrade_Done array and opens the popup. The popup's bottom
 * button reads both values to show a too-early, upgrade, no-points or done state. Buying an
 * upgrade spends one Alien_Points, applies its effect to other main-camera components through
 * Upgrade() and marks it in Upgrade_Done, which Update turns into per-button textures every frame.
 * Main_Menu, Dialog_Window and Localization on the camera control visibility, window order and
 * text, and the back button returns control to the menu and saves.
 */
using UnityEngine;

public class Upgrade_window : MonoBehaviour {

	public GUIStyle GUI_Main_Window;
	public GUIStyle GUI_Upgrade_Information_Window;
	public GUIStyle GUI_Scrolling_Background;
	public GUIStyle GUI_Upgrade_Text;
	public GUIStyle GUI_Upgrade_Text_Button;
	public GUIStyle GUI_Upgrade_No_Points_Button;
	public GUIStyle GUI_Ship_Title;
	public GUIStyle GUI_Back_Button;

	/// <summary>
	/// Indexed by upgrade number: GUI_Button[n] is the style of tree button n, and
	/// Calculate_Button_Texture swaps its normal background every frame.
	/// </summary>
	public GUIStyle[] GUI_Button;
	public Texture2D[] Energy_Icon;

	/// <summary>
	/// Per-upgrade background textures: Active[n] is used once upgrade n is bought and No_Active[n]
	/// before that, as chosen by Calculate_Button_Texture.
	/// </summary>
	public Texture2D[] No_Active;
	public Texture2D[] Active;

	/// <summary>
	/// Number of the tree button whose popup is open, from 1 to 47. Start and the back button set
	/// it to 48, which matches no branch in Calculate_Upgrade_Tree_Information or Upgrade.
	/// </summary>
	public int Button_Pressed;
	/// <summary>
	/// Bought state per upgrade number. Button_Pressed indexes it directly and the texture loop
	/// reads up to index 49, so it needs at least 50 entries; index 0 belongs to no button.
	/// </summary>
	public bool[] Upgrade_Done;
	/// <summary>
	/// True while the popup for Button_Pressed is open; OnGUI also draws the ship information
	/// window while it is set.
	/// </summary>
	public bool Upgrade_Window_Active;

	/// <summary>
	/// Texts and image shown in the popup and the ship panel; nothing in this class assigns them.
	/// </summary>
	public string Update_Text;
	public string Ship_Name;
	public Texture2D Ship_Image;
	public string Ship_Information;
	/// <summary>
	/// Currency for upgrades: each purchase in Calculate_Upgrade costs exactly one point and is
	/// refused when the total is below 1.
	/// </summary>
	public int Alien_Points;

	/// <summary>
	/// Set when a purchase is refused for lack of points. It switches the popup's bottom button to
	/// the no-points label until the popup is closed by its text button or by the back button.
	/// </summary>
	bool Show_No_Points;

	/// <summary>
	/// Screen rect of the ship information window. Calculate_Ship_Info_Rect recomputes it every
	/// Update, and it also sizes that window's contents and the text padding.
	/// </summary>
	Rect Rect_Ship_Info;

	int Upgrade_Need;

	/// <summary>
	/// Prerequisite flag for the selected upgrade, written by Calculate_Upgrade_Tree_Information:
	/// true when the upgrades it depends on are bought.
	/// </summary>
	bool Upgrade_Done_Bool;

	/// <summary>
	/// Copy of the first touch, refreshed in Update and used only to scroll the tree.
	/// </summary>
	Touch touch;

	/// <summary>
	/// Start replaces this initial value, so the tree opens at the position computed there.
	/// </summary>
	private Vector2 scrollPosition = new Vector2(Screen.height / 7 * 2, Screen.height / 2 + Screen.height / 7);

	// Use this for initialization
	void Start () {
		// 48 matches no tree button, so no upgrade counts as selected until one is clicked.
		Button_Pressed = 48;
		// Same reset as the back button. At a height of 1080 this gives (231, 694); the viewport
		// is 5/7 of the height (771 px), so its vertical middle lands near content y 1080, where
		// button 1 is centred.
		scrollPosition = new Vector2(Screen.height / 14 * 3, Screen.height / 2 + Screen.height / 7);
	}
	
	// Update is called once per frame
	void Update () {

		// Padding is 1/30 of the ship panel width. It uses the rect from the previous frame,
		// because the rect is recomputed on the next line; on the first frame the rect is empty
		// and the padding is 0.
		GUI_Upgrade_Text.padding.left = (int)(Rect_Ship_Info.width / 30);
		GUI_Upgrade_Text.padding.right = (int)(Rect_Ship_Info.width / 30);

		Calculate_Ship_Info_Rect();

		// Font sizes follow screen height so text scales with resolution; at 1080 px they are 54,
		// 63 and 63.
		GUI_Upgrade_Text.fontSize = Screen.height / 20;
		GUI_Upgrade_Text_Button.fontSize = Screen.height / 17;
		GUI_Upgrade_No_Points_Button.fontSize = Screen.height / 17;
		// The title shrinks by one point per character of the ship name: at a height of 1080, a
		// 10-character name gets 60 - 10 = 50. A long name on a short screen can bring this to
		// zero or below.
		GUI_Ship_Title.fontSize = Screen.height / 18 - Ship_Name.Length;

		// Re-applied every frame, so a purchase changes its button's texture on the next frame
		// with no extra call.
		Calculate_Button_Texture();
		// Touch drag scrolls the tree, counting only the first touch and only its Moved phase.
		// Touch y grows upward while GUI y grows downward, so adding deltaPosition.y and
		// subtracting deltaPosition.x both make the content follow the finger.
		if (Input.touchCount > 0){
			touch = Input.touches[0];
			if (touch.phase == TouchPhase.Moved){
				scrollPosition.y += touch.deltaPosition.y;
				scrollPosition.x -= touch.deltaPosition.x;
			}
		}
	}
	void OnGUI()
	{
		// In Unity, GUI with a lower depth draws on top, so depth 1 places these windows behind
		// GUI drawn at depth 0 or below.
		GUI.depth = 1;

		Main_Menu Menu = Camera.main.GetComponent<Main_Menu>();
		// Main_Menu.Upgrade_Window decides whether the tree screen exists at all;
		// Upgrade_Window_Func and Calculate_Ship_Info_Rect read the same flag again.
		if (Menu.Upgrade_Window)
		{
			GUI.Window (0, new Rect(0,0,Screen.width, Screen.height),Upgrade_Window_Func, string.Empty, GUI_Main_Window);
			if (Upgrade_Window_Active)
			{
				// The popup is a square of side Screen.height/3*2, centred on screen: at 1920x1080
				// it is 720 px wide at (600, 180).
				GUI.Window(1, new Rect(Screen.width/2-Screen.height/3*2/2,Screen.height/2-Screen.height/3*2/2,Screen.height/3*2,Screen.height/3*2), Upgrade_Information_Window, string.Empty,GUI_Upgrade_Information_Window);
			}
			// Outside the tutorial the popup is raised above the tree; during the tutorial no
			// window is raised here.
			if (!Camera.main.GetComponent<Dialog_Window>().Tutorial){GUI.BringWindowToFront(1);}
		}
		// The ship information window appears with the popup and also on the battle preparation
		// screen. There, if Upgrade_Window is false, Calculate_Ship_Info_Rect picks its other
		// placement.
		if (Upgrade_Window_Active == true || Menu.Prepaire_To_Battle == true)
		{
			GUI.Window(2,Rect_Ship_Info, Ship_Information_Window, string.Empty, GUI_Upgrade_Information_Window);
			if (!Camera.main.GetComponent<Dialog_Window>().Tutorial){GUI.BringWindowToFront(2);}
		}
	}
	/// <summary>
	/// Draws the popup for Button_Pressed. The upper three quarters is one button showing
	/// Update_Text that closes the popup when clicked. Below it, buttons are drawn in one shared
	/// rect, picked by the prerequisite flag, the no-points flag and Upgrade_Done.
	/// </summary>
	void Upgrade_Information_Window(int id)
	{
		Localization Local = Camera.main.GetComponent<Localization>();

		// Coordinates are relative to the window. At 1080 px the window is 720 wide, so x = 360 -
		// 270 = 90 centres this 540-wide button, and its height is 720/4*3 = 540.
		if (GUI.Button(new Rect(Screen.height/3*2/2-Screen.height/4,0,Screen.height/2,Screen.height/3*2/4*3),Update_Text,GUI_Upgrade_Text))
		{
			// Closing also clears the no-points flag, so the next popup starts with the normal
			// Upgrade button.
			Upgrade_Window_Active = false;
			Show_No_Points = false;
		}
		// Prerequisites are missing: the too-early label is drawn as a button whose click is
		// ignored.
		if (!Upgrade_Done_Bool)
		{
			GUI.Button(new Rect(Screen.height/3*2/2-Screen.height/4,Screen.height/3*2/4*3,Screen.height/2,Screen.height/7),Local.To_Early ,GUI_Upgrade_No_Points_Button);
		}
		// This is the only branch that can spend points, and only for an upgrade that is not
		// bought yet and whose prerequisites are met. Calculate_Upgrade therefore repeats neither
		// check.
		if (!Show_No_Points && !Upgrade_Done[Button_Pressed] && Upgrade_Done_Bool == true)
		{
		if(GUI.Button(new Rect(Screen.height/3*2/2-Screen.height/4,Screen.height/3*2/4*3,Screen.height/2,Screen.height/7),Local.Upgrade,GUI_Upgrade_Text_Button))
			{
				Calculate_Upgrade();
			}
		}
		// After a refused purchase, the Upgrade button is replaced by this no-points button, whose
		// click is ignored.
		if (Show_No_Points == true & !Upgrade_Done[Button_Pressed])
		{
			GUI.Button(new Rect(Screen.height/3*2/2-Screen.height/4,Screen.height/3*2/4*3,Screen.height/2,Screen.height/7),Local.No_Points ,GUI_Upgrade_No_Points_Button);
		}
		// A bought upgrade shows the done label; clicking it does nothing.
		if (Upgrade_Done[Button_Pressed])
		{
			GUI.Button(new Rect(Screen.height/3*2/2-Screen.height/4,Screen.height/3*2/4*3,Screen.height/2,Screen.height/7),Local.Done ,GUI_Upgrade_Text_Button);
		}
	}
	/// <summary>
	/// Lays out the ship panel relative to its own width: the title from width/20, a centred image
	/// one third of the width wide from width/10, and the description from 4/10 of the width down.
	/// With a 540 px panel the image is 180 px at (180, 54) and the text starts at y 216.
	/// </summary>
	void Ship_Information_Window(int id)
	{
		GUI.Label(new Rect(0,Rect_Ship_Info.width/20,Rect_Ship_Info.width,Rect_Ship_Info.width/4),Ship_Name,GUI_Ship_Title);
		GUI.DrawTexture(new Rect(Rect_Ship_Info.width/2-Rect_Ship_Info.width/3/2,Rect_Ship_Info.width/10,Rect_Ship_Info.width/3,Rect_Ship_Info.width/3),Ship_Image);
		GUI.Label(new Rect(0,Rect_Ship_Info.width/10*4,Rect_Ship_Info.width,Rect_Ship_Info.width),Ship_Information,GUI_Upgrade_Text);
	}
	/// <summary>
	/// Draws window 0: heading, point count, back button and the scrollable tree. Every tree button
	/// follows one pattern: open the popup, store its number in Button_Pressed, recompute the
	/// prerequisite flag, then call Calculate_Ship_Information. The order matters because
	/// Calculate_Upgrade_Tree_Information reads Button_Pressed.
	/// </summary>
	void Upgrade_Window_Func(int id)
	{
		Main_Menu Menu = Camera.main.GetComponent<Main_Menu>();

		Ship_Choise_Script Ship_Choise = Camera.main.GetComponent<Ship_Choise_Script>();
		Save_Load_Script Save = Camera.main.GetComponent<Save_Load_Script>();
		Localization Local = Camera.main.GetComponent<Localization>();

		GUI.Label(new Rect(0,0,Screen.width,Screen.height/7),Local.Upgrades,Camera.main.GetComponent<Main_Menu>().GUI_Level);
		// The point total sits at the bottom with its left edge at a quarter of the screen width,
		// clear of the back button in the bottom-left cell.
		GUI.Label(new Rect(Screen.width/4,Screen.height/7*6,Screen.width/3*2,Screen.height/7),Local.Alien_Points + ": " + Alien_Points, Camera.main.GetComponent<Main_Menu>().GUI_Level);

		// Back button: closes the popup and the tree, sets Main_Menu.Space_Active, clears the
		// selection to 48, resets the scroll as Start does and saves.
		if (GUI.Button(new Rect(0,Screen.height/7*6,Screen.height/7,Screen.height/7),string.Empty,GUI_Back_Button))
		{
			Upgrade_Window_Active = false;
			Show_No_Points = false;
			Menu.Upgrade_Window = false;
			Menu.Space_Active = true;

			Button_Pressed = 48;
			
			Ship_Choise.Calculate_Ship_Information();
			
			scrollPosition = new Vector2(Screen.height / 14 * 3, Screen.height / 2 + Screen.height / 7);

			// Saving happens here on leaving the screen; purchases themselves do not call Save.
			Save.Save();
		}

		// The viewport spans the full width between the top and bottom sevenths of the screen. The
		// content is a 2h by 2h square (h = Screen.height), so the tree is a grid of h/7 cells, 14
		// across and 14 down.
		scrollPosition = GUI.BeginScrollView(new Rect(0, Screen.height / 7, Screen.width, Screen.height / 7 * 5), scrollPosition, new Rect(0, 0, Screen.height * 2, Screen.height * 2));

		// An empty label covering the whole content draws the tree's background behind the
		// buttons.
		GUI.Label (new Rect(0, 0, Screen.height * 2, Screen.height * 2), string.Empty, GUI_Scrolling_Background);

		// Each button fills one h/7 cell. h - h/7/2 centres a cell on the content centre (h, h),
		// and each added term shifts it by whole cells. At h = 1080, h/7 = 154 and h/7/2 = 77, so
		// button 1 spans 1003 to 1157 on both axes. Buttons 2-20 lie above it, 21-29 to its left,
		// 30-38 to its right and 39-47 below.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [1])) {			
			Upgrade_Window_Active = true;

			Button_Pressed = 1;
			Calculate_Upgrade_Tree_Information ();

			Ship_Choise.Calculate_Ship_Information();
		}
		// Button 2 sits one cell above button 1.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [2])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 2;

			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// Two rows above the centre, buttons 3, 4 and 5 sit one cell left, centred and one cell
		// right.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [3])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 3;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [4])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 4;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [5])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 5;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
			
		}
		// Higher rows widen: 6, 7 and 8 sit at -2, 0 and +2 cells, three rows above the centre.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [6])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 6;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
			
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [7])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 7;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}  
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [8])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 8;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}  
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [9])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 9;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}  
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [10])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 10;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}  
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [11])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 11;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [12])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 12;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [13])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 13;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [14])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 14;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// The top row, six cells above the centre, holds 15 to 20 at -4, -3, -1, +1, +3 and +4
		// cells.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 4, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [15])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 15;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [16])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 16;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [17])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 17;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [18])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 18;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [19])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 19;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 4, Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [20])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 20;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// Buttons 21 to 29 form the branch left of button 1, mostly on its row, with side cells
		// one row above or below.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [21])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 21;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [22])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 22;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [23])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 23;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
			
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [24])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 24;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [25])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 25;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 4, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [26])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 26;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 5, Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [27])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 27;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 5, Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [28])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 28;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7 * 6, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [29])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 29;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// Buttons 30 to 33 flank the right-hand row: 30 and 33 one row below it, 31 and 32 one row
		// above, at three and five cells right.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [30])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 30;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [31])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 31;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 5, Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [32])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 32;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 5, Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [33])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 33;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// Buttons 34 to 38 run right along the centre row, at 1, 2, 3, 4 and 6 cells.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [34])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 34;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 2, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [35])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 35;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [36])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 36;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 4, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [37])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 37;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 6, Screen.height - Screen.height / 7 / 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [38])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 38;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		// Buttons 39 to 47 branch downward, ending with 47 six cells below the centre.
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [39])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 39;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 2, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [40])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 40;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [41])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 41;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [42])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 42;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [43])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 43;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 4, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [44])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 44;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 - Screen.height / 7, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [45])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 45;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2 + Screen.height / 7, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 5, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [46])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 46;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();
		}
		if (GUI.Button (new Rect (Screen.height - Screen.height / 7 / 2, Screen.height - Screen.height / 7 / 2 + Screen.height / 7 * 6, Screen.height / 7, Screen.height / 7), string.Empty, GUI_Button [47])) {			
			Upgrade_Window_Active = true;
			
			Button_Pressed = 47;
			
			Calculate_Upgrade_Tree_Information ();
			Ship_Choise.Calculate_Ship_Information();		
		}

		// Closes the BeginScrollView above. The heading, point count and back button are drawn
		// before it, so they stay fixed while the tree scrolls.
		GUI.EndScrollView();
	}
	/// <summary>
	/// Called every frame from Update. It walks indices 0 to 49, so Upgrade_Done, GUI_Button,
	/// Active and No_Active each need at least 50 entries, including slots 0, 48 and 49 that have
	/// no button.
	/// </summary>
	public void Calculate_Button_Texture()
	{
		for(int i=0;i<50;i++)
		{
			if (Upgrade_Done[i])
			{
				GUI_Button[i].normal.background = Active[i];
			}
			else
			{
				GUI_Button[i].normal.background = No_Active[i];
			}
		}
	}
	/// <summary>
	/// Buys the selected upgrade for one point: the effect is applied first, then the upgrade is
	/// marked bought and the popup closes. Below 1 point, only the no-points flag changes.
	/// </summary>
	void Calculate_Upgrade()
	{
		if (Alien_Points >= 1)
		{
			Alien_Points -= 1;
			// Upgrade() reads Button_Pressed, which still holds the upgrade being bought.
			Upgrade();
			Upgrade_Done[Button_Pressed] = true;
			Upgrade_Window_Active = false;
		}
		else
		{
			Show_No_Points = true;
		}
	}
	/// <summary>
	/// Applies the effect of upgrade Button_Pressed to components on the main camera. Ship-type
	/// upgrades append an entry: with Ships_Total 3, buying 7 sets Ships_Total to 4 and
	/// Ship_To_Choose_Type[3] to 7. Upgrades 34 to 47 change energy, health, attack or Cells_Total
	/// instead. Any other number, such as 48, changes nothing.
	/// </summary>
	void Upgrade()
	{
		Ship_Choise_Script Ship = Camera.main.GetComponent<Ship_Choise_Script>();
		Main_GUI MAIN_GUI = Camera.main.GetComponent<Main_GUI>();
		Level_Main Level_M = Camera.main.GetComponent<Level_Main>();
		// Upgrade 1 appends ship type 1, also writes it into Main_GUI.Ship_Type[0], and adds a
		// cell.
		if (Button_Pressed == 1)
		{
			Ship.Ships_Total += 1;
			Ship.Ship_To_Choose_Type[Ship.Ships_Total-1] = 1;
			MAIN_GUI.Ship_Type[0] = 1;
			Ship.Cells_Total += 1;
		}
		// Upgrades 2 to 33 each append their own number as a ship type; at most one loop pass
		// matches.
		for(int i=2; i<34;i++)
		{
			if (Button_Pressed == i)
			{
				Ship.Ships_Total += 1;
				Ship.Ship_To_Choose_Type[Ship.Ships_Total-1] = i;
			}
		}
		// 34 to 37 each add 5 energy production and 38 adds 10, so the whole row adds 30.
		if (Button_Pressed == 34)
		{
			Level_M.Energy_Production += 5;
		}
		if (Button_Pressed == 35)
		{
			Level_M.Energy_Production += 5;
		}
		if (Button_Pressed == 36)
		{
			Level_M.Energy_Production += 5;
		}
		if (Button_Pressed == 37)
		{
			Level_M.Energy_Production += 5;
		}
		if (Button_Pressed == 38)
		{
			Level_M.Energy_Production += 10;
		}
		if (Button_Pressed == 39)
		{
			// 39 to 47 add health in steps of 25 or 50, attack in steps of 5, and one cell each
			// for 39, 41, 43, 45, 46 and 47. Buying the whole branch adds 6 cells, 300 health and
			// 20 attack.
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Health += 50;
			Level_M.Main_Ship_Atack += 5;
		}
		if (Button_Pressed == 40)
		{
			Level_M.Main_Ship_Health += 50;
		}
		if (Button_Pressed == 41)
		{
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Atack += 5;
		}
		if (Button_Pressed == 42)
		{
			Level_M.Main_Ship_Health += 50;
		}
		if (Button_Pressed == 43)
		{
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Health += 25;
		}
		if (Button_Pressed == 44)
		{
			Level_M.Main_Ship_Health += 50;
		}
		if (Button_Pressed == 45)
		{
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Atack += 5;
		}
		if (Button_Pressed == 46)
		{
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Health += 25;
		}
		if (Button_Pressed == 47)
		{
			Ship.Cells_Total += 1;
			Level_M.Main_Ship_Health += 50;
			Level_M.Main_Ship_Atack += 5;
		}
	}
	/// <summary>
	/// Places the ship panel. On the tree screen it is an h/2 square starting h/4 + h/20 right of
	/// the screen centre. Otherwise it starts at x = h with width and height both width - height.
	/// At 1920x1080 these are (1284, 154, 540, 540) and (1080, 154, 840, 840).
	/// </summary>
	void Calculate_Ship_Info_Rect()
	{
		Main_Menu Menu = Camera.main.GetComponent<Main_Menu>();
		if (Menu.Upgrade_Window)
		{
			Rect_Ship_Info = new Rect(Screen.width/2+Screen.height/4+Screen.height/20,Screen.height/7,Screen.height/2,Screen.height/2);
		}
		else
		{			
			Rect_Ship_Info = new Rect(Screen.height,Screen.height/7,Screen.width-Screen.height,Screen.width-Screen.height);
		}
	}

	/// <summary>
	/// Sets Upgrade_Done_Bool for Button_Pressed from its prerequisites in Upgrade_Done. Each
	/// number from 2 to 47 has a pair of complementary tests, so the flag is overwritten for every
	/// value from 1 to 47; any other value leaves it unchanged. Upgrade 1 has no prerequisite, and
	/// 21, 34 and 39 each need only 1.
	/// </summary>
	void Calculate_Upgrade_Tree_Information()
	{
		#region MainShip
		if (Button_Pressed == 1)
		{
			Upgrade_Done_Bool = true;
		}
		// Upward tree: 2 needs 1; 3, 4 and 5 need 2; 6 to 14 each need the cell below them (6
		// needs 3 and 14 needs 11). On the top row, 15 and 16 need 12, 17 and 18 need 13, and 19
		// and 20 need 14.
		if (Button_Pressed == 2 && Upgrade_Done[1] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 2 && Upgrade_Done[1] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 3 && Upgrade_Done[2] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 3 && Upgrade_Done[2] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 4 && Upgrade_Done[2] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 4 && Upgrade_Done[2] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 5 && Upgrade_Done[2] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 5 && Upgrade_Done[2] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 6 && Upgrade_Done[3] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 6 && Upgrade_Done[3] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 7 && Upgrade_Done[4] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 7 && Upgrade_Done[4] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 8 && Upgrade_Done[5] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 8 && Upgrade_Done[5] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 9 && Upgrade_Done[6] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 9 && Upgrade_Done[6] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 10 && Upgrade_Done[7] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 10 && Upgrade_Done[7] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 11 && Upgrade_Done[8] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 11 && Upgrade_Done[8] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 12 && Upgrade_Done[9] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 12 && Upgrade_Done[9] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 13 && Upgrade_Done[10] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 13 && Upgrade_Done[10] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 14 && Upgrade_Done[11] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 14 && Upgrade_Done[11] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 15 && Upgrade_Done[12] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 15 && Upgrade_Done[12] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 16 && Upgrade_Done[12] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 16 && Upgrade_Done[12] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 17 && Upgrade_Done[13] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 17 && Upgrade_Done[13] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 18 && Upgrade_Done[13] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 18 && Upgrade_Done[13] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 19 && Upgrade_Done[14] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 19 && Upgrade_Done[14] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 20 && Upgrade_Done[14] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 20 && Upgrade_Done[14] == false)
		{
			Upgrade_Done_Bool = false;
		}
		#endregion
		#region Cells
		#region SingleCell
		// Left branch: 21 needs 1, 22 needs 21, 23 to 25 need 22, 26 needs 24, 27 needs 23, 28
		// needs 25, and 29 needs all of 26, 27 and 28.
		if (Button_Pressed == 21 && Upgrade_Done[1] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 21 && Upgrade_Done[1] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 22 && Upgrade_Done[21] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 22 && Upgrade_Done[21] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 23 && Upgrade_Done[22] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 23 && Upgrade_Done[22] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 24 && Upgrade_Done[22] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 24 && Upgrade_Done[22] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 25 && Upgrade_Done[22] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 25 && Upgrade_Done[22] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 26 && Upgrade_Done[24] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 26 && Upgrade_Done[24] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 27 && Upgrade_Done[23] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 27 && Upgrade_Done[23] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 28 && Upgrade_Done[25] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 28 && Upgrade_Done[25] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 29 && Upgrade_Done[28] == true && Button_Pressed == 29 && Upgrade_Done[26] == true && Button_Pressed == 29 && Upgrade_Done[27] == true)
		{
			Upgrade_Done_Bool = true;
		}
		// Since && binds tighter than ||, this test reads as "29 is selected and any of 28, 26 or
		// 27 is missing", the exact complement of the test above, so only one of the two fires.
		if (Button_Pressed == 29 && Upgrade_Done[28] == false || Button_Pressed == 29 && Upgrade_Done[26] == false || Button_Pressed == 29 && Upgrade_Done[27] == false)
		{
			Upgrade_Done_Bool = false;
		}
		// 30 and 31 both depend on 35 from the right-hand row; 32 then needs 31 and 33 needs 30.
		if (Button_Pressed == 30 && Upgrade_Done[35] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 30 && Upgrade_Done[35] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 31 && Upgrade_Done[35] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 31 && Upgrade_Done[35] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 32 && Upgrade_Done[31] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 32 && Upgrade_Done[31] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 33 && Upgrade_Done[30] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 33 && Upgrade_Done[30] == false)
		{
			Upgrade_Done_Bool = false;
		}
		#endregion
		#region Freight
		// Right-hand row: 34 needs 1, 35 needs 34, 36 needs 35, 37 needs 36, and 38 needs 32, 33
		// and 37 together.
		if (Button_Pressed == 34 && Upgrade_Done[1] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 34 && Upgrade_Done[1] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 35 && Upgrade_Done[34] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 35 && Upgrade_Done[34] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 36 && Upgrade_Done[35] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 36 && Upgrade_Done[35] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 37 && Upgrade_Done[36] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 37 && Upgrade_Done[36] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 38 && Upgrade_Done[32] == true && Button_Pressed == 38 && Upgrade_Done[33] == true && Button_Pressed == 38 && Upgrade_Done[37] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 38 && Upgrade_Done[32] == false || Button_Pressed == 38 && Upgrade_Done[33] == false || Button_Pressed == 38 && Upgrade_Done[37] == false)
		{
			Upgrade_Done_Bool = false;
		}
		#endregion
		#region Body
		// Downward branch: 39 needs 1, 40 needs 39, 41 to 43 need 40, 44 needs 42, 45 needs 41, 46
		// needs 43, and 47 needs 44, 45 and 46 together.
		if (Button_Pressed == 39 && Upgrade_Done[1] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 39 && Upgrade_Done[1] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 40 && Upgrade_Done[39] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 40 && Upgrade_Done[39] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 41 && Upgrade_Done[40] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 41 && Upgrade_Done[40] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 42 && Upgrade_Done[40] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 42 && Upgrade_Done[40] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 43 && Upgrade_Done[40] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 43 && Upgrade_Done[40] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 44 && Upgrade_Done[42] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 44 && Upgrade_Done[42] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 45 && Upgrade_Done[41] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 45 && Upgrade_Done[41] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 46 && Upgrade_Done[43] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 46 && Upgrade_Done[43] == false)
		{
			Upgrade_Done_Bool = false;
		}
		if (Button_Pressed == 47 && Upgrade_Done[44] == true && Button_Pressed == 47 && Upgrade_Done[45] == true && Button_Pressed == 47 && Upgrade_Done[46] == true)
		{
			Upgrade_Done_Bool = true;
		}
		if (Button_Pressed == 47 && Upgrade_Done[44] == false || Button_Pressed == 47 && Upgrade_Done[45] == false || Button_Pressed == 47 && Upgrade_Done[46] == false)
		{
			Upgrade_Done_Bool = false;
		}
		#endregion	
		#endregion
	}
}
