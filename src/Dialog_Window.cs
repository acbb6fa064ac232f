/*
 * Draws a dialog panel, a small tutorial window and a statistics panel with immediate-mode GUI,
 * using components on the main camera. Tutorial_Dialog_String_Number is the shared cursor: it
 * picks the text shown. Button clicks, values polled from Main_GUI and Level_Main, and
 * Calculate_Dialog_Line move it forward. Update animates the Dialog_Suzie portrait, times the
 * level and lays out tutorial rects; OnGUI then draws whichever panels are flagged on and sets
 * Main_Menu flags (Prepaire_To_Battle, Space_Active, Statistics, Upgrade_Window) when a step ends.
 * Indices 0–2 form the opening question, 3–18 the tutorial steps, and 19 upward the lines per
 * level.
 */
using UnityEngine;

public class Dialog_Window : MonoBehaviour
{
    public GUIStyle Dialog_Background;
    public GUIStyle Dialog_Suzie;
    public GUIStyle Dialog_Text;
    public GUIStyle Dialog_Answers;
    public GUIStyle Dialog_Text_Small;
    public GUIStyle Tutorial_Frame;
    public GUIStyle Statistics_left;
    public GUIStyle Statistics_right;
    /// <summary>
    /// When true, OnGUI draws the full-screen dialog and a click may advance the cursor.
    /// </summary>
    public bool Dialog_Bool;
    /// <summary>
    /// When true, OnGUI draws the small tutorial window; Tutorial_Small_Window clears it once the
    /// cursor reaches 18.
    /// </summary>
    public bool Tutorial_Window;
    public bool Tutorial;
    /// <summary>
    /// Seconds since the last portrait frame change; Suzie_Animation resets it every 0.1 s.
    /// </summary>
    float Shot;
    int Step;
    public Texture2D[] Animation;
    public string[] Tutorial_Dialog;
    /// <summary>
    /// Index into Tutorial_Dialog. Update reads that entry every frame, so the array needs an entry
    /// for each value the cursor can hold, up to at least 43.
    /// </summary>
    public int Tutorial_Dialog_String_Number;
    public int Where_You_Came_Here_From;
    int Text_Height;
    public Rect Tutorial_Window_Position;
    public Rect Tutorial_Frame_Position;

    public GameObject Energy;
    public string Planet_Name;

    public float Time_On_Level;
    public int Minutes;
    public int Seconds;
    public int Enemies_Killed;
    public int Energy_Gained;
    public int Alien_Points;

    // Use this for initialization.
    void Start()
    {
        // Font sizes are set once from the screen size at start. For example, a width of 1200
        // gives 34, 30 and 40 px, and a height of 700 gives answer buttons 100 px. A later resize
        // does not rescale them.
        Dialog_Text.fontSize = Screen.width / 35;
        Dialog_Text_Small.fontSize = Screen.width / 40;
        Statistics_left.fontSize = Screen.width / 30;
        Statistics_right.fontSize = Screen.width / 30;
        Dialog_Answers.fontSize = Screen.height / 7;
    }
    // Update is called once per frame.
    void Update()
    {
        Main_Menu Main_Menu = Camera.main.GetComponent<Main_Menu>();
		Level_Main Level = Camera.main.GetComponent<Level_Main>();
        // The portrait animates while any of the three panels is up; '|' evaluates all three
        // operands.
        if (Dialog_Bool == true | Tutorial_Window == true|Main_Menu.Statistics == true)
        {
            Suzie_Animation();
        }
        // Integer math gives one row of width/27 plus one more row per full 20 characters. With
        // width 1080 and a 45-character line: 40 + (45/20=2)*1080/27 = 40 + 80 = 120.
        Text_Height = Screen.width / 27 + Tutorial_Dialog[Tutorial_Dialog_String_Number].Length / 20 * Screen.width / 27;
        Calculate_Tutorial_Window_Position();

		// Time only accumulates while Level_Begin is set; the statistics Ok button resets it to
		// zero.
		if (Level.Level_Begin)
        {
            Time_On_Level += Time.deltaTime;
        }
        // 125.7 s gives Minutes 2 and Seconds 5, shown as "2:5" because the seconds are not
        // zero-padded.
        Minutes = (int)(Time_On_Level/60);
        Seconds = (int)(Time_On_Level - Minutes * 60);

		// Levels up to 1 award no alien point; level 2 onward awards 1, shown on the statistics
		// panel.
		if (Level.Level_Count <= 1)
        {
            Alien_Points = 0;
        }
		if (Level.Level_Count >= 2)
        {
            Alien_Points = 1;
        }
    }

    void OnGUI()
    {
		Main_Menu Main_Menu = Camera.main.GetComponent<Main_Menu>();
		Level_Main Level = Camera.main.GetComponent<Level_Main>();
		Localization Translate = Camera.main.GetComponent<Localization>();
        GUI.depth = 0;
        
        if (Tutorial_Window)
        {
            // Window id 0 is drawn through Tutorial_Small_Window, which also advances the tutorial
            // cursor. It is brought to front before and after the highlight frame label.
            GUI.Window(0, Tutorial_Window_Position, Tutorial_Small_Window, string.Empty, Dialog_Background);
            GUI.BringWindowToFront(0);
            
            // These are the tutorial steps that outline a screen area;
            // Calculate_Tutorial_Window_Position supplies the rect for each of them.
            if (Tutorial_Dialog_String_Number == 4 | Tutorial_Dialog_String_Number == 5 | Tutorial_Dialog_String_Number == 6 | Tutorial_Dialog_String_Number == 7 | Tutorial_Dialog_String_Number == 9 |
                Tutorial_Dialog_String_Number == 10 | Tutorial_Dialog_String_Number == 11 | Tutorial_Dialog_String_Number == 12 | Tutorial_Dialog_String_Number == 13 | Tutorial_Dialog_String_Number == 14 | Tutorial_Dialog_String_Number == 15)
           
            {
                GUI.Label(Tutorial_Frame_Position, string.Empty, Tutorial_Frame);
            }
            GUI.BringWindowToFront(0);
        }
		
        if (Main_Menu.Statistics)
        {
            // Background and portrait use the same rects as the dialog panel below, so both panels
            // look alike.
            GUI.Label(new Rect(Screen.width / 20, Screen.width / 20, Screen.width - Screen.width / 10, Screen.height - Screen.width / 10), string.Empty, Dialog_Background);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.width / 20 + Screen.width / 100, Screen.width / 6, Screen.width / 6), string.Empty, Dialog_Suzie);

            // Each row draws the label and the value into one rect with two styles. With width
            // 1200, rows start at y = 60+12+200 = 272 and step by 40 (272, 312, 352, 392, 432),
            // and the Ok button sits at 472.
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6, Screen.width - Screen.width/10 - Screen.width/15, Screen.width/30), Translate.Planet + ":", Statistics_left);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Planet_Name, Statistics_right);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Translate.Energy + ":", Statistics_left);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Energy_Gained.ToString(), Statistics_right);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 2, Screen.width - Screen.width / 10 - Screen.width/15, Screen.width / 30), Translate.Time + ":", Statistics_left);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 2, Screen.width - Screen.width / 10 - Screen.width/15, Screen.width / 30), Minutes.ToString() + ":" + Seconds.ToString(), Statistics_right);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 3, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Translate.Enemies_Killed + ":", Statistics_left);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 3, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Enemies_Killed.ToString(), Statistics_right);
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 4, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), Translate.Alien_Points + ":", Statistics_left);
            // Shows the points awarded this level, then in brackets the current total held by
            // Upgrade_window.
            GUI.Label(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 4, Screen.width - Screen.width / 10 - Screen.width / 15, Screen.width / 30), "+" + Alien_Points.ToString() + "(" + Camera.main.GetComponent<Upgrade_window>().Alien_Points.ToString() + ")", Statistics_right);
            
            // Ok hands off to the upgrade window and clears the time and energy tallies;
            // Enemies_Killed is not reset here.
            if (GUI.Button(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6 + Screen.width / 30 * 5, Screen.width - Screen.width / 10 - Screen.width/15, Screen.height / 7), Translate.Ok_Suzie, Dialog_Answers))
            {
                Main_Menu.Statistics = false;
                Main_Menu.Upgrade_Window = true;
                Time_On_Level = 0f;
                Energy_Gained = 0;
            }
        }
        
        if (Dialog_Bool)
        {
            GUI.Label(new Rect(Screen.width / 20, Screen.width / 20, Screen.width -  Screen.width / 10, Screen.height - Screen.width / 10), string.Empty, Dialog_Background);
            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.width / 20 + Screen.width / 100, Screen.width / 6, Screen.width / 6), string.Empty, Dialog_Suzie);

            // The whole text area is the button. A click first advances the cursor, then checks
            // whether the new index ends the conversation.
            if (GUI.Button(new Rect(Screen.width / 20 + Screen.width / 30, Screen.width / 20 + Screen.width / 100 + Screen.width / 6, Screen.width - Screen.width / 10 - Screen.width / 15, Text_Height), Tutorial_Dialog[Tutorial_Dialog_String_Number], Dialog_Text))
            {
                // Only 0, 1 and 19 upward advance on click; at 2 the Yes/No buttons below decide
                // instead.
                if (Tutorial_Dialog_String_Number == 0 | Tutorial_Dialog_String_Number == 1 | Tutorial_Dialog_String_Number >= 19)
                {
                    Tutorial_Dialog_String_Number++;
                }

                // End of a level's pre-battle lines: level 1 ends at 25, level 3 at 33. For level
                // 3, starting from 31: click to 32, click to 33, the dialog closes and the battle
                // is prepared.
                if (Tutorial_Dialog_String_Number == 25 + (Level.Level_Count - 1) * 4)
                {
                    Dialog_Bool = false;
                    Main_Menu.Prepaire_To_Battle = true;
                }

                // From level 2 on, reaching 27+(L-2)*4 (27 for level 2, 31 for level 3) after a
                // click closes the dialog and shows statistics.
                if (Level.Level_Count >= 2 && Tutorial_Dialog_String_Number == 27 + (Level.Level_Count - 2) * 4)
                {
                    Dialog_Bool = false;
                    Main_Menu.Statistics = true;
                }


                // Index 43 opens the link in the string, then falls through to statistics like the
                // check above.
                if (Tutorial_Dialog_String_Number == 43)
                {
                    Application.OpenURL("market://details?id=com.CyleDex.Distantia");
                    Dialog_Bool = false;
                    Main_Menu.Statistics = true;
                }
            }
            // The question at index 2 splits the panel below the text into two half-width answer
            // buttons.
            if (Tutorial_Dialog_String_Number == 2)
            {
				// No starts the tutorial: it jumps to step 3, opens the tutorial window and
				// prepares the battle.
				if (GUI.Button(new Rect(Screen.width/20+Screen.width/30, Screen.width/20+Screen.width/100 + Screen.width/6 + Text_Height, (Screen.width - Screen.width/10 - Screen.width/15)/2, Screen.height - Screen.width/10 - Screen.width/6), Translate.No, Dialog_Answers))
                {
                    Dialog_Bool = false;
                    Main_Menu.Prepaire_To_Battle = true;
                    Tutorial_Dialog_String_Number = 3;
                    Tutorial_Window = true;
                }
				// Yes skips the tutorial. It resets the cursor to 0, clears Tutorial and sets the
				// level count to 1 before enabling space mode.
				if (GUI.Button(new Rect(Screen.width/20+Screen.width/30+(Screen.width - Screen.width/10 - Screen.width/15)/2, Screen.width/20+Screen.width/100 + Screen.width/6 + Text_Height, (Screen.width - Screen.width/10 - Screen.width/15)/2, Screen.height - Screen.width/10 - Screen.width/6), Translate.Yes, Dialog_Answers))
                {
                    Dialog_Bool = false;
                    Main_Menu.Space_Active = true;
                    Tutorial_Dialog_String_Number = 0;
                    Tutorial = false;
					Level.Level_Count = 1;
                }
            }
        }
    }

    /// <summary>
    /// Body of window 0. Clicks advance the plain reading steps; the other steps advance on their
    /// own when polled game state meets a condition.
    /// </summary>
    void Tutorial_Small_Window(int id)
    {
        GUI.Label(new Rect((Tutorial_Window_Position.width - Screen.width / 7) / 2, -Screen.width / 40, Screen.width / 7, Screen.width / 7), string.Empty, Dialog_Suzie);
        // Rect coordinates here are relative to the window. The text button is 90% of its width
        // and sits below the portrait, which overhangs the top edge.
        if (GUI.Button(new Rect(Tutorial_Window_Position.width * 0.05f, Screen.width / 7 - Screen.width / 15, Tutorial_Window_Position.width * 0.9f, Tutorial_Window_Position.height - Screen.width / 7), Tutorial_Dialog[Tutorial_Dialog_String_Number], Dialog_Text_Small))
        {
            // Steps not listed here, such as 6, 7 and 12–16, do not move on a click.
            if (Tutorial_Dialog_String_Number == 3 | Tutorial_Dialog_String_Number == 4 | Tutorial_Dialog_String_Number == 5 | Tutorial_Dialog_String_Number == 8 | Tutorial_Dialog_String_Number == 9 |
                Tutorial_Dialog_String_Number == 10 | Tutorial_Dialog_String_Number == 11 | Tutorial_Dialog_String_Number == 17)
            {
                Tutorial_Dialog_String_Number++;
            }
        }
        // Step 12 advances right away and spawns one energy pickup; the cursor moving to 13 keeps
        // it from spawning again next frame.
        if (Tutorial_Dialog_String_Number == 12)
        {
            Tutorial_Dialog_String_Number++;
            Create_Energy();
        }
        // Steps 13–16 wait on game state: energy collected, build readiness, button 12 active,
        // then the first kill. '&' evaluates both sides.
        if (Tutorial_Dialog_String_Number == 13 & Camera.main.GetComponent<Main_GUI>().Energy >= 1)
        {
            Tutorial_Dialog_String_Number++;
        }
        if (Tutorial_Dialog_String_Number == 14 & Camera.main.GetComponent<Main_GUI>().Ready_To_Build == true)
        {
            Tutorial_Dialog_String_Number++;
        }
        if (Tutorial_Dialog_String_Number == 15 & Camera.main.GetComponent<Main_GUI>().Button_Active[12] == true)
        {
            Tutorial_Dialog_String_Number++;
        }
        if (Tutorial_Dialog_String_Number == 16 & Camera.main.GetComponent<Level_Main>().Enemies_Killed == 1)
        {
            Tutorial_Dialog_String_Number++;
        }
        // Step 18 closes the window; the cursor stays at 18 until something else sets it.
        if (Tutorial_Dialog_String_Number == 18)
        {
            Tutorial_Window = false;
        }
    }

    /// <summary>
    /// Called every Update, so the rects follow the current screen size. Steps without a branch
    /// keep the last rect assigned.
    /// </summary>
    void Calculate_Tutorial_Window_Position()
    {
        // Only step 3 sets the window rect: half the screen height wide, two thirds high, near the
        // top-right corner.
        if (Tutorial_Dialog_String_Number == 3)
        {
            Tutorial_Window_Position = new Rect(Screen.width - Screen.height / 2 - Screen.width / 40, Screen.width / 40, Screen.height/2, Screen.height/3 * 2);
        }
        if (Tutorial_Dialog_String_Number == 4)
        {
            Tutorial_Frame_Position = new Rect(Screen.height / 7 * 0.8f, Screen.height / 7 * 0.8f, Screen.height / 7 * 6, Screen.height / 7 * 4);
        }
        if (Tutorial_Dialog_String_Number == 5)
        {
            Tutorial_Frame_Position = new Rect(Screen.width / 2 - Screen.height / 7 * 4 - Screen.height / 25, Screen.height - Screen.height / 7 - Screen.height / 20, Screen.height / 7 * 8 + Screen.height / 10, Screen.height / 7 + Screen.height / 15);
        }
        if (Tutorial_Dialog_String_Number == 6)
        {
            Tutorial_Frame_Position = new Rect(Screen.height / 7 - Screen.height / 7 / 2, Screen.height / 7 - Screen.height / 7 / 2, Screen.height / 7 * 2, Screen.height / 7 * 2);
        }
        if (Tutorial_Dialog_String_Number == 7)
        {
            Tutorial_Frame_Position = new Rect(Screen.height / 7 - Screen.height / 7 / 2, Screen.height / 7 * 5 - Screen.height / 7 / 3, Screen.height / 7 * 5, Screen.height / 7 / 2 *3);
        }
        if (Tutorial_Dialog_String_Number == 9)
        {
            // Steps 9 and 12 share one rect, the strip left of a centered screen-height square.
            // With 1280x720 this is 280 px wide.
            Tutorial_Frame_Position = new Rect(0, 0, (Screen.width - Screen.height) / 2, Screen.height);
        }
        if (Tutorial_Dialog_String_Number == 10)
        {
            Tutorial_Frame_Position = new Rect(0, 0, Screen.width, Screen.height / 7);
        }
        if (Tutorial_Dialog_String_Number == 11)
        {
            Tutorial_Frame_Position = new Rect(0, Screen.height / 7 / 4, Screen.height / 7 * 3, Screen.height / 7);
        }
        if (Tutorial_Dialog_String_Number == 12)
        {
            Tutorial_Frame_Position = new Rect(0, 0, (Screen.width - Screen.height) / 2, Screen.height);
        }
        if (Tutorial_Dialog_String_Number == 13)
        {
            Tutorial_Frame_Position = new Rect(0, Screen.height / 7, (Screen.width - Screen.height) / 2, Screen.height / 7 * 5);
        }
        if (Tutorial_Dialog_String_Number == 14)
        {
            Tutorial_Frame_Position = new Rect(Screen.width / 2 - Screen.height / 7 - Screen.height / 7 / 4, Screen.height - Screen.height / 7 - Screen.height / 7 / 4, Screen.height / 7 + Screen.height / 7 / 2, Screen.height / 7 + Screen.height / 7 / 4);
        }
        if (Tutorial_Dialog_String_Number == 15)
        {

            Tutorial_Frame_Position = new Rect(Screen.width / 2 - Screen.height / 7 / 2 - Screen.height / 7, Screen.height / 7 * 3, Screen.height / 7, Screen.height / 7);
        }
    }

    /// <summary>
    /// Frames change every 0.1 s to a random one of the first 16 textures. Step counts changes and
    /// wraps at the array length.
    /// </summary>
    void Suzie_Animation()
    {
        Shot += Time.deltaTime;
        if (Shot >= 0.1f)
        {
            Dialog_Suzie.normal.background = Animation[Random.Range(0,16)];
            Step += 1;
            Shot = 0;
        }
        if (Step >= Animation.Length)
        {
            Step = 0;
        }
    }
    /// <summary>
    /// Spawns the Energy prefab at x -5 and z -3 with a random y. It is set to give 5 energy, and
    /// its timer starts at zero.
    /// </summary>
    void Create_Energy()
    {
        GameObject Energy_Instance = Instantiate(Energy) as GameObject;
        Energy_Script Energy_Script = Energy_Instance.GetComponent<Energy_Script>();
        Energy_Instance.transform.position = new Vector3(-5, Random.Range(2, -2), -3);
        Energy_Script.Energy_To_Give = 5;
        Energy_Script.Time_Now = 0;
    }

    /// <summary>
    /// Sets the starting line for the current level while Victory_Bool is false: 19 for level 1,
    /// and 27+(L-2)*4 for levels 2–49. For example, level 4 gives 35. Other cases leave the cursor
    /// as it is.
    /// </summary>
    public void Calculate_Dialog_Line()
    {
		Level_Main Level = Camera.main.GetComponent<Level_Main>();
        if (Level.Level_Count == 1 & Level.Victory_Bool == false)
        {
            Tutorial_Dialog_String_Number = 19;
        }
        // The loop bound caps this at level 49; at level 50 and above the cursor is not changed.
        for (int i = 2; i < 50; i++)
        {
            if (Level.Level_Count == i & Level.Victory_Bool == false)
            {
                Tutorial_Dialog_String_Number = 27 + (i - 2) * 4;
            }
        }
    }
}
