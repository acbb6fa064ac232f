/*
 * Draws the options screen while Main_Menu.Options is set: a volume slider bound directly to
 * AudioListener.volume, a back button that saves, and one button per language. Update recomputes
 * the filled width of the volume bar from the current volume, so the bar follows the slider on the
 * next frame.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	
	public GUIStyle GUI_Slider, GUI_Slider_Bar , GUI_Slider_Thumb;
	
	public int Bar_Length;
	
	bool Sound;
	
	public float Volume;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Screen.width / 2 is integer-divided before scaling. At width 1280 and volume 0.5 the bar
		// is 320 pixels.
		Bar_Length = (int)(Screen.width  / 2 * AudioListener.volume);
	}
	
	void OnGUI()
	{
		Main_Menu M_M = Camera.main.GetComponent<Main_Menu>();
		
		Save_Load_Script S_L_S = Camera.main.GetComponent<Save_Load_Script>();
		
		Localization Loc = Camera.main.GetComponent<Localization>();
		
		Pause_Control PC = Camera.main.GetComponent<Pause_Control>();
		
		
		if (Camera.main.GetComponent<Main_Menu>().Options)
		{
			GUI.Label( new Rect(0, 0, Screen.width, Screen.height/7), Loc.Main_Title_Options, M_M.GUI_Level);
			
			GUI.Label( new Rect(0, Screen.height/7, Screen.width, Screen.height/7), Loc.Sound, M_M.GUI_Level);
			
			GUI.Label(new Rect(Screen.width / 4 , Screen.height / 7 * 2 , Bar_Length, Screen.height /7 ), string.Empty, GUI_Slider_Bar);
			GUI.Label(new Rect(Screen.width / 4 , Screen.height / 7 * 2 , Screen.width / 2, Screen.height /7 ), string.Empty, GUI_Slider_Thumb);
			// The slider reads and writes the global listener volume in the range 0 to 1, so
			// changes take effect at once.
			AudioListener.volume = GUI.HorizontalSlider(new Rect(Screen.width / 4, Screen.height/7 *2 , Screen.width /2, Screen.width / 2 / 6), AudioListener.volume, 0.0f, 1.0f, GUI_Slider, GUI_Slider_Thumb);
			
			if ( GUI.Button(new Rect(0, Screen.height / 7 * 6 , Screen.height / 7, Screen.height / 7), string.Empty, Camera.main.GetComponent<Upgrade_window>().GUI_Back_Button))
			{
				M_M.Options = false;
				// When opened from the pause screen, closing options does not reopen the main
				// menu.
				if (!PC.Pause)
				{
					M_M.Main_Menu_Active = true;
				}
				
				S_L_S.Save();
			}
			
			GUI.Label(new Rect(0 , Screen.height / 7 * 3, Screen.width, Screen.height / 7), Loc.Language_Button, M_M.GUI_Level);
			// Buttons are stacked one per language below the language label, and a click stores
			// that language's index.
			for (int i = 0; i < Loc.Language_Name.Length; i++)
			{
				if (GUI.Button(new Rect(0 , Screen.height / 7 * 4 + (Screen.height / 7) * i, Screen.width, Screen.height / 7), Loc.Language_Name[i], M_M.GUI_Level)) 
				{
					Loc.Language = i;
				}
			}
		}
	}
}
