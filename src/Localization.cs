/*
 * Holds every piece of on-screen text the game uses, in public string fields and arrays, filled in
 * English or Russian according to the integer Language. Update calls Change_Language every frame.
 * Each call rewrites all of these fields from literals for whichever of index 0 or 1 is selected,
 * along with the Tutorial_Dialog array on the Dialog_Window component of the main camera. A change
 * to Language therefore shows up on the next frame, and any edit other code makes to these strings
 * lasts only until then. OnGUI draws the language picker while the Main_Menu component on the main
 * camera has Language_Choise set. Pressing one of its buttons is the only place in this class
 * where Language changes.
 */
using UnityEngine;

/// <summary>
/// Being a MonoBehaviour is what lets Unity call Start, Update and OnGUI. Every outside lookup goes
/// through Camera.main, so the main camera must carry Main_Menu, Dialog_Window and Save_Load_Script
/// components. If the camera or a component is missing, GetComponent yields null, and the first
/// member access on it throws.
/// </summary>
public class Localization : MonoBehaviour {
	
	/// <summary>
	/// Selected language index. 0 runs the English branch of Change_Language and 1 runs the Russian
	/// branch. Any other value matches neither branch, so every string keeps what it held before,
	/// or stays null if it was never filled. As a public field it is serialized by Unity, so the
	/// inspector value is used until the picker assigns a new one.
	/// </summary>
	public int Language;
	/// <summary>
	/// Button captions for the picker, one per language index. OnGUI draws one button per element
	/// and stores the element's index in Language when it is pressed. A third element would
	/// therefore set Language to 2, which no branch of Change_Language handles, and the text would
	/// stay in the previous language. Start overwrites both entries.
	/// </summary>
	public string[] Language_Name = new string[2];
	/// <summary>
	/// Main menu heading. Both languages put a line break between the two words, so the heading is
	/// drawn on two lines.
	/// </summary>
	public string Title;
	public string Main_Title_To_Stars;
	public string Main_Title_Options;
	public string Main_Title_Profiles;
	public string Space_Level;
	public string Space_Prepare_To_Battle;
	/// <summary>
	/// Level titles indexed by level number. Both branches fill indices 0 to 26, with index 0 as
	/// the training level. Slots 27 to 49 are never written here, so they keep whatever value they
	/// were given in the inspector, or null.
	/// </summary>
	public string[] Level_Name = new string[50];
	public string Your_Ships;
	public string Start_Button;
	public string Creating_New_Profile;
	public string Yes;
	public string No;
	public string Create_Profile;
	public string Delete;
	public string Choise;
	public string Are_You_Sure_Delete;
	public string Sound;
	public string Language_Button;
	/// <summary>
	/// Upgrade_Discription and Ship_Discription are read as a pair: the same index holds an
	/// upgrade's heading, blurb and energy cost in the first array, and the stats of what it
	/// unlocks in the second. Moving an entry in one array without the other mismatches the two
	/// texts shown for that index.
	/// </summary>
	public string[] Upgrade_Discription = new string[49];
	public string[] Ship_Discription = new string[49];
	public string Upgrade;
	public string No_Points;
	public string To_Early;
	public string Done;
	public string Upgrades;
	public string Alien_Points;
	/// <summary>
	/// HUD captions. Enemies, Energy_Need, Hostages and Stay_Alive end in a colon and a space in
	/// both languages, so any number appended right after them is separated from the colon.
	/// </summary>
	public string Player_Health;
	public string Enemys_Health;
	public string Energy;
	public string Planet;
	public string Time;
	public string Enemies_Killed;
	public string Ok_Suzie;
	public string Victory;
	public string Defeat;
	public string Resume;
	public string Restart_Level;
	public string To_Main_Menu;
	public string Enemies;
	public string Pause;
	public string Energy_Need;
	public string Hostages;
	public string Stay_Alive;

	// Use this for initialization
	void Start () {

		// Each picker caption is written in its own language, so a player can find their language
		// before any choice has been made. The heading drawn above the buttons in OnGUI is
		// bilingual for the same reason. Both slots are filled here once, and nothing else in this
		// class changes them.
		Language_Name[0] = "ENGLISH";
		Language_Name[1] = "РУССКИЙ";

	}
	
	// Update is called once per frame
	void Update () {
		
		// Rebuilding all text every frame is how a new Language takes effect without any extra
		// call. Unity runs Update before OnGUI in a frame. So a button pressed during frame N's
		// OnGUI sets Language, and the fields switch in frame N+1's Update. The cost is repeated
		// GetComponent lookups and string concatenations on every frame.
		Change_Language ();

	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, once for each GUI event such as layout,
	/// repaint and input. The Main_Menu lookup and the button checks therefore repeat for each
	/// event. GUI.Button reports true only for the event that completes a click on it, so the
	/// selection code runs once per click.
	/// </summary>
	void OnGUI(){

		// Main_Menu supplies the screen-state flags read and written below and the two GUIStyles,
		// GUI_Title and GUI_Level, used for drawing. If the main camera lacks this component, the
		// next line throws a NullReferenceException.
		Main_Menu Main_Code = Camera.main.GetComponent<Main_Menu> ();

		// This class only ever clears Language_Choise and never sets it. Whether the picker
		// appears is decided entirely by the value held in Main_Menu.
		if (Main_Code.Language_Choise) {
			
			// The screen height is split into bands of Screen.height / 7 pixels using integer
			// division. The heading fills band 1 across the full width, and band 0 at the top
			// stays empty. At a height of 700 a band is 100 pixels, so the heading spans y 100 to
			// 200.
			GUI.Label (new Rect (0, Screen.height / 7, Screen.width, Screen.height / 7), "LANGUAGE/ЯЗЫК?", Main_Code.GUI_Title);
			
			for (int i = 0; i < Language_Name.Length; i++){

				// Button i sits in band 3 + i, so the two buttons occupy bands 3 and 4. The
				// division happens before the multiplication, so each band is rounded down. At a
				// height of 1000 a band is 142 pixels, the first button starts at 426 and the
				// second at 568.
				if (GUI.Button (new Rect (0, Screen.height / 7 * 3 + Screen.height / 7 * i, Screen.width, Screen.height / 7), Language_Name[i], Main_Code.GUI_Level)){

					// Only the index is stored here. The fields are updated the next time Update
					// calls Change_Language.
					Language = i;

					// When the picker was opened with Options set, Language_Choise stays true
					// after a choice, so the picker keeps being drawn. Only when Options is false
					// does a choice close the picker and hand over to profile creation.
					if(!Main_Code.Options){
					
						// Clearing Language_Choise stops the picker from being drawn from the next
						// GUI event on. Setting Profile_Creation passes the next step to whatever
						// reads that flag in Main_Menu.
						Main_Code.Language_Choise = false;
						Main_Code.Profile_Creation = true;

					}

				}

			}

		}

	}

	/// <summary>
	/// Assigns every text field for the current Language, the Tutorial_Dialog entries on
	/// Dialog_Window, and the lines that splice in Profile_Name from Save_Load_Script. The two
	/// language checks are separate if blocks rather than an else chain. At most one of them runs,
	/// since Language cannot be 0 and 1 at once. Repeated calls produce the same text unless
	/// Language or Profile_Name changed in between.
	/// </summary>
	public void Change_Language(){

		// Looked up once per call. Tutorial_Dialog is written through this reference, so the array
		// must already exist and be long enough for the highest index written below, which is 127.
		// A shorter array throws partway through, leaving only the earlier fields updated.
		Dialog_Window  Tutorial_Code = Camera.main.GetComponent<Dialog_Window> ();

		if (Language == 0) {

			// Where a single caption needs to span lines, line breaks are written into the string
			// itself. Layout code drawing these captions therefore sees them as multi-line text.
			Title = "DISTANT\nSTARS";
			Main_Title_To_Stars = "FLY TO DISTANT STARS";
			Main_Title_Options = "OPTIONS";
			Main_Title_Profiles = "PROFILE";
			Space_Level = "LEVEL";
			Space_Prepare_To_Battle = "PREPAIRE TO BATTLE";

			// The Russian branch uses the same index order, so a level number points to the same
			// place in either language.
			Level_Name [0] = "TRAINING"; 
			Level_Name [1] = "EARTH"; 
			Level_Name [2] = "MOON"; 
			Level_Name [3] = "MARS"; 
			Level_Name [4] = "JUPITER"; 
			Level_Name [5] = "SATURN"; 
			Level_Name [6] = "URANUS"; 
			Level_Name [7] = "NEPTUNE"; 
			Level_Name [8] = "PLUTO"; 
			Level_Name [9] = "CENTAURS"; 
			Level_Name [10] = "PROXUS"; 
			Level_Name [11] = "LEAFUS"; 
			Level_Name [12] = "GAREWATH"; 
			Level_Name [13] = "PLUX"; 
			Level_Name [14] = "KIN"; 
			Level_Name [15] = "NIRIL"; 
			Level_Name [16] = "ANFO"; 
			Level_Name [17] = "SALICA"; 
			Level_Name [18] = "KARA"; 
			Level_Name [19] = "NAVI"; 
			Level_Name [20] = "MALPIGHIA"; 
			Level_Name [21] = "ARDEN"; 
			Level_Name [22] = "JOCUM"; 
			Level_Name[23] = "DZA"; 
			Level_Name [24] = "WARUM"; 
			Level_Name [25] = "KLIM"; 
			Level_Name [26] = "ASTREO"; 

			// Labels for the army screen and the profile screens, in the same order as the field
			// declarations.
			Your_Ships = "YOUR SHIPS";
			Start_Button = "START";
			Creating_New_Profile = "CREATING\nNEW PROFILE";
			Yes = "YES";
			No = "NO";
			Create_Profile = "CREATE PROFILE";
			Delete = "DELETE";
			Choise = "CHOOSE";
			// The trailing line break means any text appended to this question starts on a line of
			// its own. The Russian value keeps the same trailing break.
			Are_You_Sure_Delete = "ARE YOU SURE\nDO YOU WANT TO DELETE\n";
			Sound = "SOUND";
			Language_Button = "LANGUAGE";

			// Index 0 has an empty upgrade text but still has ship stats, so whatever draws the
			// pair for this index gets a blank upgrade caption.
			Upgrade_Discription[0] = "";
			Ship_Discription[0] = "Strongest ship,\nbut almost useless against enemy.\nDefense: 10\nAttack: 2";

			// Upgrade texts follow one layout. There are two leading line breaks, a heading, a
			// blank line, a one-sentence blurb, a blank line, and a line starting with "++" naming
			// the gain. Most entries then add an "(Energy: N)" cost line. Ship texts end in
			// "Defense:" and "Attack:" stat lines.
			Upgrade_Discription[1] = "\n\nAlien Technology\n\nAllows to upgrade our technologies to aliens level\n\n++New Ship\n(Energy: 5)";
			Ship_Discription[1] = "We can create this hybrid with alien technologies.\nDefense: 20\nAttack: 5";

			// The cost in the upgrade texts for indices 1 to 20 rises from 5 to 35 in steps of 5.
			// Index 1 costs 5 and index 2 costs 10. The price then holds for runs of three or more
			// ships: 15 for indices 3 to 5, 20 for 6 to 8, 25 for 9 to 11, 30 for 12 to 14, and 35
			// for 15 to 20.
			Upgrade_Discription[2] = "\n\nFirst starfighter\n\nWe can create first starfigher.\n\n++New Ship\n(Energy: 10)";
			Ship_Discription[2] = "Our first starfighter, made of our old prototype.\nDefense: 30\nAttack: 10";

			Upgrade_Discription[3] = "\n\nStarfighter\n\nWe've upgraded lasers, but defense is still low.\n\n++New Ship\n(Energy: 15)";
			Ship_Discription[3] = "This ship is made to kill alien-scums.\nDefense: 30\nAttack: 20";

			Upgrade_Discription[4] = "\n\nStarfighter\n\n.Alien lasers have very intresting structure. We can use it.\n\n++New Ship\n(Energy: 15)";
			Ship_Discription[4] = "We call this starfighter Golden Middle..\nDefense: 40\nAttack: 15";

			Upgrade_Discription[5] = "\n\nStarfighter\n\n.Alien's ship-armor can be very useful for our ships.\n\n++New Ship\n(Energy: 15)";
			Ship_Discription[5] = "This ship has strongest defense in all X-models.\nDefense: 50\nAttack: 10";

			Upgrade_Discription[6] = "\n\nStarfighter\n\nOur new lasers can crash their armor more effective\n\n++New Ship\n(Energy: 20)";
			Ship_Discription[6] = "Like real wolf: thin skin but sharp teeth.\nDefense: 30\nAttack: 30";

			Upgrade_Discription[7] = "\n\nStarfighter\n\nOur research can help us by creating new balanced ship\n\n++New Ship\n(Energy: 20)";
			Ship_Discription[7] = "This ship is pure eagle: fast and strong.\nDefense: 30\nAttack: 20";

			Upgrade_Discription[8] = "\n\nStarfighter\n\nBe strong and powerful like ancient tree...\n\n++New Ship\n(Energy: 20)";
			Ship_Discription[8] = "Strong ship with powerful armor.\nDefense: 70\nAttack: 10";

			Upgrade_Discription[9] = "\n\nStarfighter\n\nWe can change lasers molecular structure.\n\n++New Ship\n(Energy: 25)";
			Ship_Discription[9] = "Strong ship with powerful armor.\nDefense: 30\nAttack: 40";

			Upgrade_Discription[10] = "\n\nStarfighter\n\nDo you like good balance? Then this ship is just for you.\n\n++New Ship\n(Energy: 25)";
			Ship_Discription[10] = "Flexible balance in defense and attack.\nDefense: 60\nAttack: 25";

			Upgrade_Discription[11] = "\n\nStarfighter\n\nWe can synthese aliens armor in library and improve it.\n\n++New Ship\n(Energy: 25)";
			Ship_Discription[11] = "This ship can be helpful in defense-lines.\nDefense: 90\nAttack: 10";

			// The ship texts in this range trade attack against defense. Index 12 has Attack 50
			// and Defense 30, while index 14 has Attack 10 and Defense 110.
			Upgrade_Discription[12] = "\n\nStarfighter\n\nWe can add 2 canons, but have to remove heavy armor.\n\n++New Ship\n(Energy: 30)";
			Ship_Discription[12] = "Powerful 4-laser system, thin armor.\nDefense: 30\nAttack: 50";

			Upgrade_Discription[13] = "\n\nStarfighter\n\nStill tryiing keep balance? This ship is your choise then.\n\n++New Ship\n(Energy: 30)";
			Ship_Discription[13] = "Perfectly balanced and ready to crash aliens.\nDefense: 70\nAttack: 30";

			Upgrade_Discription[14] = "\n\nStarfighter\n\nThis research can give us new promolecular armor structure.\n\n++New Ship\n(Energy: 30)";
			Ship_Discription[14] = "Promolecular structure can protect this ship for long time.\nDefense: 110\nAttack: 10";

			Upgrade_Discription[15] = "\n\nStarfighter\n\n6 heavy guns on board. What can be better?\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[15] = "The most powerful ship in our army.\nDefense: 30\nAttack: 60";

			Upgrade_Discription[16] = "\n\nStarfighter\n\nWe can reduce weight of the guns and add some defense.\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[16] = "This pure killer has more armor and less guns.\nDefense: 50\nAttack: 50";

			Upgrade_Discription[17] = "\n\nStarfighter\n\nThis ship is made for those who love fair fights.\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[17] = "Who said that wind can’t be deathful?\nDefense: 70\nAttack: 40";

			Upgrade_Discription[18] = "\n\nStarfighter\n\nTop of our researches.\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[18] = "Silent and fast ship, good choice in any situation.\nDefense: 90\nAttack: 30";

			Upgrade_Discription[19] = "\n\nStarfighter\n\nWe can add 2 small canons to previous models.\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[19] = "This top-ship has 2 additional cannons.\nDefense: 110\nAttack: 20";

			Upgrade_Discription[20] = "\n\nStarfighter\n\nLast step in armor's researches.\n\n++New Ship\n(Energy: 35)";
			Ship_Discription[20] = "This ship has strongest defense among others.\nDefense: 130\nAttack: 10";

			// Indices 21 to 29 are defensive add-ons rather than ships. Shields give a flat
			// "Defense: +N" of 5, 10, 15, 20 and 30. Fields state how many times they stop lasers,
			// 5 and then 10. Mirrors state how many shots they reflect.
			Upgrade_Discription[21] = "\n\nShield\n\nFirst prototype of energy shield.\n\n++Shield\n(Energy: 5)";
			Ship_Discription[21] = "Our scientists have never seen anything like this...\nDefense: +5";

			Upgrade_Discription[22] = "\n\nShield\n\nFirst prototype of energy shield.\n\n++Shield\n(Energy: 10)";
			Ship_Discription[22] = "Our scientists have never seen anything like this...\nDefence: +10";

			Upgrade_Discription[23] = "\n\nField\n\nWith this fields we can stop their lasers.\n\n++Field\n(Energy: 15)";
			Ship_Discription[23] = "This field can stop alien lasers 5 times";

			Upgrade_Discription[24] = "\n\nShield\n\nFirst prototype of energy shield.\n\n++Shield\n(Energy: 15)";
			Ship_Discription[24] = "Our scientists have never seen anything like this...\nDefense: +15";

			Upgrade_Discription[25] = "\n\nMirror\n\nWe can mirror aliens shots.\n\n++Shield\n(Energy: 15)";
			Ship_Discription[25] = "This energy-shield cann mirror aliens shots 2 times.";

			Upgrade_Discription[26] = "\n\nShield\n\nFirst prototype of energy shield.\n\n++Shield\n(Energy: 20)";
			Ship_Discription[26] = "Our scientists have never seen anything like this...\nDefense: +20";

			Upgrade_Discription[27] = "\n\nField\n\nWith this fields we can stop their lasers.\n\n++Field\n(Energy: 30)";
			Ship_Discription[27] = "This field can stop alien lasrs 10 times";

			Upgrade_Discription[28] = "\n\nMirror\n\nWe can mirror aliens shots.\n\n++Mirror\n(Energy: 30)";
			Ship_Discription[28] = "This energy-shield cann mirror aliens shots 3 times.";

			Upgrade_Discription[29] = "\n\nShield\n\nFirst prototype of energy shield.\n\n++Shield\n(Energy: 30)";
			Ship_Discription[29] = "Our scientists have never seen anything like this...\nDefense: +30";

			// Indices 30 to 33 are support ships. The texts at 30 and 33 give a paralysis time
			// ("Par"), and those at 31 and 32 give an energy yield ("En").
			Upgrade_Discription[30] = "\n\nPARALIZE\n\nUsing alien weapon, we can make guns, that paralize our enemies.\n\n++Ship\n(Energy: 15)";
			Ship_Discription[30] = "This ship can paralize enemies in battle.\nDefense: 15\nPar: 5 sec";

			Upgrade_Discription[31] = "\n\nField\n\nWe can produce energy right in battle.\n\n++Ship\n(Energy: 15)";
			Ship_Discription[31] = "This ship can produce energy.\nDefense: 30\nEn: +15";

			Upgrade_Discription[32] = "\n\nField\n\nWe can produce energy right in battle.\n\n++Ship\n(Energy: 30)";
			Ship_Discription[32] = "This ship can produce energy.\nDefense: 60\nEn: +30";

			Upgrade_Discription[33] = "\n\nPARALIZE\n\nUsing alien weapon, we can make guns, that paralize our enemies.\n\n++Ship\n(Energy: 30)";
			Ship_Discription[33] = "This ship can paralize enemies in battle.\nDefense: 60\nPar: 10 sec";

			// Indices 34 to 38 share one blurb and have no energy-cost line. Their ship texts add
			// +5 energy four times and then +10, which comes to 5 × 4 + 10 = 30 in total.
			Upgrade_Discription[34] = "\n\nENERGY\n\nWe can upgrade our enegry reactors to produce more energy at once.\n\n++Energy";
			Ship_Discription[34] = "Increases energy our main ship can produce.\nEnergy: +5";

			Upgrade_Discription[35] = "\n\nENERGY\n\nWe can upgrade our enegry reactors to produce more energy at once.\n\n++Energy";
			Ship_Discription[35] = "Increases energy our main ship can produce.\nEnergy: +5";

			Upgrade_Discription[36] = "\n\nENERGY\n\nWe can upgrade our enegry reactors to produce more energy at once.\n\n++Energy";
			Ship_Discription[36] = "Increases energy our main ship can produce.\nEnergy: +5";

			Upgrade_Discription[37] = "\n\nENERGY\n\nWe can upgrade our enegry reactors to produce more energy at once.\n\n++Energy";
			Ship_Discription[37] = "Increases energy our main ship can produce.\nEnergy: +5";

			Upgrade_Discription[38] = "\n\nENERGY\n\nNow we can absolutely control the power of energy...\n\n++Energy";
			Ship_Discription[38] = "Increases energy our main ship can produce.\nEnergy: +10";

			// Indices 39 to 47 improve the main ship. Six of them (39, 41, 43, 45, 46 and 47) list
			// "Cell: +1". Index 39 and index 47 carry the same stat lines.
			Upgrade_Discription[39] = "\n\nCELL\n\nWe can build more angars and increase ship's armor.\n\n++Cell";
			Ship_Discription[39] = "More ships to build.\nCell: +1\nAtack: +5\nDefense: +50";

			Upgrade_Discription[40] = "\n\nDEFENCE\n\nNew molecular structure can increase ship's armor.\n\n++Defence";
			Ship_Discription[40] = "Better armor\nDefense: +50";

			Upgrade_Discription[41] = "\n\nATTACK\n\nWe can add some canons to our main ship\n\n++Attack\n++Cell";
			Ship_Discription[41] = "Better weapon in main ship and new angar\nAttack: +5\nCell: +1";

			Upgrade_Discription[42] = "\n\nDEFENCE\n\nOur new researches of aliens armor can be very heplful\n\n++Defense";
			Ship_Discription[42] = "Better armor of main ship.\nDefense: +25";

			Upgrade_Discription[43] = "\n\nDEFENCE\n\nOur new researches of aliens armor can be very heplful\n\n++Defense\n++Cell";
			Ship_Discription[43] = "Better armor and new angar\nDefense: +25\nCell: +1";

			Upgrade_Discription[44] = "\n\nDEFENCE\n\nOur new researches of aliens armor can be very heplful\n\n++Defense";
			Ship_Discription[44] = "Better armor of main ship.\nDefense: +50";

			Upgrade_Discription[45] = "\n\nATTACK\n\nWe can add some canons to our main ship\n\n++Attack\n++Cell";
			Ship_Discription[45] = "Better weapon in main ship and new angar\nAttack: +5\nCell: +1";

			Upgrade_Discription[46] = "\n\nDEFENCE\n\nOur new researches of aliens armor can be very heplful\n\n++Defense\n++Cell";
			Ship_Discription[46] = "Better armor and new angar\nDefense: +25\nCell: +1";

			Upgrade_Discription[47] = "\n\nCELL\n\nWe can build more angars and increase ship's armor.\n\n++Cell";
			Ship_Discription[47] = "More ships to build.\nCell: +1\nAttack: +5\nDefense: +50";



			// The pair at index 48 is the text for when no ship is selected, as its own wording
			// asks the player to click a ship.
			Upgrade_Discription[48] = "NO SHIP";
			Ship_Discription[48] = "Click any ship to see it's information.";

			Upgrade_Discription[50] = "RESCUE CAPSULE";
			Ship_Discription[50] = "Ship with soldiers on it. Used to save hostages and capture enemies.\nCells: 1\nDefense: 100";

			// Alternative captions for the upgrade action, one per state named by its wording.
			// Their Russian counterparts sit in the same order.
			Upgrade = "UPGRADE";
			No_Points = "NO POINTS";
			To_Early = "TO EARLY";
			Done = "DONE";

			// Headings for the upgrade screen and its point counter.
			Upgrades = "UPGRADES";
			Alien_Points = "ALIEN POINTS";

			// Tutorial lines start with three spaces, which indent the first line of the dialog
			// text. Indices 0 to 2 are the opening, and index 2 asks whether to skip the tutorial.
			Tutorial_Code.Tutorial_Dialog[0] = "   Good day, captain! My name is Suzie and i'm your personal A.I. system, that was created to help you in battle. (click text, to continue)";
			Tutorial_Code.Tutorial_Dialog[1] = "   We're on our space training center and the very first thing we have to do - is to learn the basics about space combats. You're free to skip this tutorial, and start fighting right now.";
			Tutorial_Code.Tutorial_Dialog[2] = "   So, captain, shold we skip tutorial?";


			// Indices 3 to 7 walk through the army screen in the order it is used: the screen, the
			// ship list, the cells, adding a ship, and pressing start.
			Tutorial_Code.Tutorial_Dialog[3] = "   This is place, where you can form your army. (tap text to continue)";
			Tutorial_Code.Tutorial_Dialog[4] = "   This are all ship available in the moment. After victory you can add here more ships.";
			Tutorial_Code.Tutorial_Dialog[5] = "   This are cells for ships, that you can use in battle. Now there is only 1 cell available.";
			Tutorial_Code.Tutorial_Dialog[6] = "   Now, tap your ship to add it to your army.";
			Tutorial_Code.Tutorial_Dialog[7] = "   Great! Note, you can't start the level even if 1 cell is empty. Now press \"START\" to start the level.";


			// Indices 8 to 17 step through the first battle. Index 17 ends with "(finish)".
			Tutorial_Code.Tutorial_Dialog[8] = "   This is your first battle, captain. Follow my orders and we won't destroy anything important, i hope.";
			Tutorial_Code.Tutorial_Dialog[9] = "   This big thing is your main ship. When it's destroyed the battle is lost.";
			Tutorial_Code.Tutorial_Dialog[10] = "   Here you can see health of your main ship, enemies main-ship and energy. Let't talk about it.";
			Tutorial_Code.Tutorial_Dialog[11] = "   Energy is used to build ships. As you can see, you have no energy now, let's do something.";
			Tutorial_Code.Tutorial_Dialog[12] = "   Your main ship produces 1 energy cell in 15 sec. Let's do it!";
			Tutorial_Code.Tutorial_Dialog[13] = "   See? Take it quickly! After 15 sec it will dissapear!";
			Tutorial_Code.Tutorial_Dialog[14] = "   Now you have enough energy to build your first ship! Tap ship-cell!";
			Tutorial_Code.Tutorial_Dialog[15] = "   Do you see this blue field! Tap it and you ship will fly there!";
			Tutorial_Code.Tutorial_Dialog[16] = "   Ha! Don't you think that it would be so easy? Let's see, how our ship destroyng this fake enemy!";
			Tutorial_Code.Tutorial_Dialog[17] = "   Umph! That was hard! Hope, you didn'd scare, huh? Congratulation, captain, this is your first victory!\n(finish)";


			// Profile_Name is read at the moment this string is built. Because this method runs
			// every frame, loading another profile changes the name shown here on the next frame
			// without any extra call.
			Tutorial_Code.Tutorial_Dialog[19] = "   Sorry, captain " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ", that i wake you up, but something important has happend, concerning your person. Our SPS-system has just reported, that Earth was attacked by unknown fleet, more than 90% of our ships are destroyed. ";
			Tutorial_Code.Tutorial_Dialog[20] = "   Sorry again, but i won't let you sleep, because you're only one captain, who stayed alive. Here:\n   1. Cpt Shapeard (dead)\n   2. Cpt Trall (dead) ...\n   999. Cpt " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + " (is sleeping)";
			Tutorial_Code.Tutorial_Dialog[21] = "   Woke up? Great! I really didn't want to use strong words to wake you up! ";
			Tutorial_Code.Tutorial_Dialog[22] = "   I don't want to scary you, but our suvival chance is about 0,00000023%. That's why i reaaly want you to hear me. While you were slleping, our planet was attacked. We didn'd find out, who it was, but we definitely will do it.";
			Tutorial_Code.Tutorial_Dialog[23] = "   Here is situation. We have only fighters, used on planet, that were recentely rebuild for space combats. Disadvantage is, that enemy can destroy this ships in 0,534334 seconds. Advantage is - we have many ships.";
			Tutorial_Code.Tutorial_Dialog[24] = "   I suggest to use all ships, that we have. Our goal is not to use our tactical genius, but to survive. Use as many ships, as you can, collect energy after enemies death and i think we'll make it.";
			Tutorial_Code.Tutorial_Dialog[25] = "   Hurra-hurra-hurra. We have to use this advantage and after some rest we can strike them back. Our scientists can examine the rest of enemies ships, perhaps we can use their technologies.";
			Tutorial_Code.Tutorial_Dialog[26] = "   My molecular processor supposes, that lasers are more powerful, than rockets. I think, every victory will give us some advantage, that we can use to upgrade our army.";


			// From index 27 the entries come in blocks of four: a pair stating a goal, then a pair
			// reminding the player to upgrade after battle. For example, 27 and 28 are a goal, 29
			// and 30 are reminders, and 31 and 32 start the next block.
			Tutorial_Code.Tutorial_Dialog[27] = "   Goal: collect energy. (tap to continue)";
			Tutorial_Code.Tutorial_Dialog[28] = "   Goal: collect energy. (tap to continue)";
			Tutorial_Code.Tutorial_Dialog[29] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[30] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[31] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[32] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[33] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[34] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[35] = "   Goal: destroy main ship.";
			Tutorial_Code.Tutorial_Dialog[36] = "   You don't have to kill all enemies.";
			Tutorial_Code.Tutorial_Dialog[37] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[38] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[39] = "   Goal: stay alive.";
			Tutorial_Code.Tutorial_Dialog[40] = "   Goal: stay alive.";



			// Indices 41 and 42 break the block pattern with a thanks message and a demo notice.
			// Index 42 invites the player to tap the text to buy the full version.
			Tutorial_Code.Tutorial_Dialog[41] = "   Thank you for playing this game! Our team hopes, that you've enjoyed!";
			Tutorial_Code.Tutorial_Dialog[42] = "   This demo has only 5 levels. You can buy full version by tapping this text.";






			// The goal and reminder blocks resume at 43 and continue in the same rhythm up to 127.
			Tutorial_Code.Tutorial_Dialog[43] = "   Goal: collect energy and save hostages.";
			Tutorial_Code.Tutorial_Dialog[44] = "   You don't have to kill all enemies.";
			Tutorial_Code.Tutorial_Dialog[45] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[46] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[47] = "   Goal: destroy main ship and collect energy.";
			Tutorial_Code.Tutorial_Dialog[48] = "   Goal: destroy main ship and collect energy.";
			Tutorial_Code.Tutorial_Dialog[49] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[50] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[51] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[52] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[53] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[54] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[55] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[56] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[57] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[58] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[59] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[60] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[61] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[62] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[63] = "   Goal: stay alive and collect energy.";
			Tutorial_Code.Tutorial_Dialog[64] = "   Goal: stay alive and collect energy.";
			Tutorial_Code.Tutorial_Dialog[65] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[66] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[67] = "   Goal: collect energy and save hostages.";
			Tutorial_Code.Tutorial_Dialog[68] = "   Goal: collect energy and save hostages.";
			Tutorial_Code.Tutorial_Dialog[69] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[70] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[71] = "   Goal: destroy main ship.";
			Tutorial_Code.Tutorial_Dialog[72] = "   Goal: destroy main ship.";
			Tutorial_Code.Tutorial_Dialog[73] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[74] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[75] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[76] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[77] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[78] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[79] = "   Goal: stay alive and save hostages.";
			Tutorial_Code.Tutorial_Dialog[80] = "   Goal: stay alive and save hostages.";
			Tutorial_Code.Tutorial_Dialog[81] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[82] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[83] = "   Goal: destroy main ship and collect energy.";
			Tutorial_Code.Tutorial_Dialog[84] = "   Goal: destroy main ship and collect energy.";
			Tutorial_Code.Tutorial_Dialog[85] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[86] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[87] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[88] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[89] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[90] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[91] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[92] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[93] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[94] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[95] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[96] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[97] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[98] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[99] = "   Goal: collect energy and save hostages.";
			Tutorial_Code.Tutorial_Dialog[100] = "   Goal: collect energy and save hostages.";
			Tutorial_Code.Tutorial_Dialog[101] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[102] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[103] = "   Goal: stay alive and collect energy.";
			Tutorial_Code.Tutorial_Dialog[104] = "   ВGoal: stay alive and collect energy.";
			Tutorial_Code.Tutorial_Dialog[105] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[106] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[107] = "   Goal: destroy main ship and stay alive.";
			Tutorial_Code.Tutorial_Dialog[108] = "   Goal: destroy main ship and stay alive.";
			Tutorial_Code.Tutorial_Dialog[109] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[110] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[111] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[112] = "   Goal: save hostages.";
			Tutorial_Code.Tutorial_Dialog[113] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[114] = "   Don't forget to upgrade your army after battle.";

			// The last blocks run from 116 to 127, ending with the goal pair 124 and 125 and the
			// reminder pair 126 and 127.
			Tutorial_Code.Tutorial_Dialog[116] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[117] = "   Goal: destroy all enemies.";
			Tutorial_Code.Tutorial_Dialog[118] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[119] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[120] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[121] = "   Goal: collect energy.";
			Tutorial_Code.Tutorial_Dialog[122] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[123] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[124] = "   Goal: destroy main ship.";
			Tutorial_Code.Tutorial_Dialog[125] = "   Goal: destroy main ship.";
			Tutorial_Code.Tutorial_Dialog[126] = "   Don't forget to upgrade your army after battle.";
			Tutorial_Code.Tutorial_Dialog[127] = "   Don't forget to upgrade your army after battle.";

			// HUD and pause-menu captions, set last in this branch.
			Player_Health = "HEALTH";
			Enemys_Health = "ENEMYS HELTH";
			Energy = "ENERGY";
			Planet = "PLANET";
			Time = "TIME";
			Enemies_Killed = "ENEMIES KILLED";
			Ok_Suzie = "ОК, Suzie";
			Victory = "VICTORY";
			// The defeat caption is split across lines. The Russian value uses three lines where
			// this one uses two, so any area sized around one language should be checked with the
			// other.
			Defeat = "DEFEAT\nTRY AGAIN";
			Resume = "RESUME";
			Restart_Level = "RESTART LEVEL";
			To_Main_Menu = "MAIN MENU";
			Enemies = "ENEMIES: ";
			Pause = "MENU";
			Energy_Need = "ENERGY TO GET: ";
			Hostages = "HOSTAGES: ";
			Stay_Alive = "STAY ALIVE: ";
				
		}

		// Mirrors the English branch slot for slot. A string added to only one branch keeps its
		// previous-language value after switching. For example, if only English wrote
		// Level_Name[27], choosing Russian would leave the English title in that slot.
		if (Language == 1) {

			// The Russian heading keeps the same line-break layout as the English one.
			Title = "ДАЛЕКИЕ\nЗВЕЗДЫ";
			Main_Title_To_Stars = "К ДАЛЕКИМ ЗВЕЗДАМ";
			Main_Title_Options = "ОПЦИИ";
			Main_Title_Profiles = "ПРОФИЛЬ";
			Space_Level = "УРОВЕНЬ";
			Space_Prepare_To_Battle = "ПРИГОТОВИТЬСЯ К БОЮ";

			// Same indices as the English level list, with index 0 as the training level.
			Level_Name [0] = "ОБУЧЕНИЕ"; 
			Level_Name [1] = "ЗЕМЛЯ"; 
			Level_Name [2] = "ЛУНА"; 
			Level_Name [3] = "МАРС"; 
			Level_Name [4] = "ЮПИТЕР"; 
			Level_Name [5] = "САТУРН"; 
			Level_Name [6] = "УРАН"; 
			Level_Name [7] = "НЕПТУН"; 
			Level_Name [8] = "ПЛУТОН"; 
			Level_Name [9] = "ЦЕНТАВРА"; 
			Level_Name [10] = "ПРОКСУС"; 
			Level_Name [11] = "ЛИФУС"; 
			Level_Name [12] = "ГАРЕВАС"; 
			Level_Name [13] = "ПЛЮКС"; 
			Level_Name [14] = "КИН"; 
			Level_Name [15] = "НИРИЛ"; 
			Level_Name [16] = "АНФО"; 
			Level_Name [17] = "САЛИКА"; 
			Level_Name [18] = "КАРА"; 
			Level_Name [19] = "НАВИ"; 
			Level_Name [20] = "МАЛФИГИЯ"; 
			Level_Name [21] = "АРДЕН"; 
			Level_Name [22] = "ЙОКУМ"; 
			Level_Name [23] = "ДЗА"; 
			Level_Name [24] = "ВАРА"; 
			Level_Name [25] = "КЛИМ"; 
			Level_Name [26] = "АСТРЕО"; 

			// Labels for the army screen and the profile screens, matching the English block one
			// for one.
			Your_Ships = "ТВОИ КОРАБЛИ";
			Start_Button = "СТАРТ";
			Creating_New_Profile = "СОЗДАНИЕ\nНОВОГО ПРОФИЛЯ";
			Yes = "ДА";
			No = "НЕТ";
			Create_Profile = "СОЗДАТЬ ПРОФИЛЬ";
			Delete = "УДАЛИТЬ";
			Choise = "ВЫБРАТЬ";
			// Keeps the trailing line break of the English question, so appended text still starts
			// on a new line.
			Are_You_Sure_Delete = "ТЫ УВЕРЕН,\nЧТО ХОЧЕШЬ УДАЛИТЬ\n";
			Sound = "ЗВУК";
			Language_Button = "ЯЗЫК";

			// Same pairing and layout as the English descriptions, with Защита and Атака as the
			// stat labels and Энергия on the cost line.
			Upgrade_Discription[0] = "";
			Ship_Discription[0] = "Наш лучший корабль,\nкоторый почти бессилен против врага.\nЗащита: 10\nАтака: 2";

			Upgrade_Discription[1] = "\n\nИ-Технологии\n\nПозволяют нам делать улучшения как у пришельцев.\n\n++Новый корабль\n(Энергия: 5)";
			Ship_Discription[1] = "Гибрид на основе инопланетных и земных технологий.\nЗащита: 20\nАтака: 5";

			Upgrade_Discription[2] = "\n\nПервый истребитель\n\nМы можем создать первый звездный истребитель.\n\n++Новый корабль\n(Энергия: 10)";
			Ship_Discription[2] = "Первый истребитель, создан на основе старой модели.\nЗащита: 30\nАтака: 10";

			Upgrade_Discription[3] = "\n\nИстребитель\n\nМы улучшили лазеры, но защита все еще хромает.\n\n++Новый корабль\n(Энергия: 15)";
			Ship_Discription[3] = "Сделан для истребления инопланетян.\nЗащита: 30\nАтака: 20";

			Upgrade_Discription[4] = "\n\nИстребитель\n\n.Лазеры пришельцев имеют уникальную и мощную структуру.\n\n++Новый корабль\n(Энергия: 15)";
			Ship_Discription[4] = "Название ему - Золотая Середина...\nЗащита: 40\nАтака: 15";

			Upgrade_Discription[5] = "\n\nИстребитель\n\n.Броня пришельцев может пригодится для наших кораблей\n\n++Новый корабль\n(Энергия: 15)";
			Ship_Discription[5] = "Среди всех моделей Х-серии, у этого лучшая защита.\nЗащита: 50\nАтака: 10";

			Upgrade_Discription[6] = "\n\nИстребитель\n\nНовые лазеры лучше пробивают их броню.\n\n++Новый корабль\n(Энергия: 20)";
			Ship_Discription[6] = "Как волк: тонкая шкура, но острые зубы.\nЗащита: 30\nАтака: 30";

			Upgrade_Discription[7] = "\n\nИстребитель\n\nНаши ислледования позволили не нарушить баланс.\n\n++Новый корабль\n(Энергия: 20)";
			Ship_Discription[7] = "Этот корабль настоящий орел: быстрый и сильный.\nЗащита: 50\nАтака: 20";

			Upgrade_Discription[8] = "\n\nИстребитель\n\nСтать сильным, как вековой дуб..\n\n++Новый корабль\n(Энергия: 20)";
			Ship_Discription[8] = "Корабль с непробиваемой броней.\nЗащита: 70\nАтака: 10";

			Upgrade_Discription[9] = "\n\nИстребитель\n\nМы можем изменить молекулярную струкутуру лазеров.\n\n++Новый корабль\n(Энергия: 25)";
			Ship_Discription[9] = "Быстрый и незаметный истребитель.\nЗащита: 30\nАтака: 40";

			Upgrade_Discription[10] = "\n\nИстребитель\n\nЛюбишь баланс? Тогда этот корабль - для тебя.\n\n++Новый корабль\n(Энергия: 25)";
			Ship_Discription[10] = "Гибкий баланс между защитой и нападением.\nЗащита: 60\nАтака: 25";

			Upgrade_Discription[11] = "\n\nИстребитель\n\nМы можем синтезировать броню инопланетян и улучшить ее.\n\n++Новый корабль\n(Энергия: 25)";
			Ship_Discription[11] = "Может пригодиться в линии обороны.\nЗащита: 90\nАтака: 10";

			Upgrade_Discription[12] = "\n\nИстребитель\n\nМожно добавить 2 пушки, но в ущерб броне.\n\n++Новый корабль\n(Энергия: 30)";
			Ship_Discription[12] = "Мощная 4-х ствольная система, тонкая броня.\nЗащита: 30\nАтака: 50";

			Upgrade_Discription[13] = "\n\nИстребитель\n\nПытаешься сохранить баланс? Тогда этот корабль твой выбор.\n\n++Новый корабль\n(Энергия: 30)";
			Ship_Discription[13] = "Прекрасно сбалансированный корабль.\nЗащита: 70\nАтака: 30";

			Upgrade_Discription[14] = "\n\nИстребитель\n\nЭто исследование даст нам промолекулярные структуры.\n\n++Новый корабль\n(Энергия: 30)";
			Ship_Discription[14] = "Промолекулярныя структура долго защитит корабль.\nЗащита: 110\nАтака: 10";

			Upgrade_Discription[15] = "\n\nИстребитель\n\n6 пушек на борту. Что может быть лучше?\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[15] = "Самый мощный корабль в нашей армии.\nЗащита: 30\nАтака: 60";

			Upgrade_Discription[16] = "\n\nИстребитель\n\nМы можем уменьшить вес орудий, повысив броню.\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[16] = "2 убранных орудия позволили улучшить броню этого убийцы.\nЗащита: 50\nАтака: 50";

			Upgrade_Discription[17] = "\n\nИстребитель\n\nКорабль для тех, кто любит честный бой.\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[17] = "Кто сказал, что ветер не смертелен?\nЗащита: 70\nАтака: 40";

			Upgrade_Discription[18] = "\n\nИстребитель\n\nВерх наших исследований.\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[18] = "Тихий и быстрый, лучший выбор стратега.\nЗащита: 90\nАтака: 30";

			Upgrade_Discription[19] = "\n\nSИстребитель\n\nМожно повесить 2 пушки на предыдущую модель.\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[19] = "Корабль имеет 2 дополнительных орудия.\nЗащита: 110\nАтака: 20";

			Upgrade_Discription[20] = "\n\nИстребитель\n\nПоследний шаг в исследовании брони.\n\n++Новый корабль\n(Энергия: 35)";
			Ship_Discription[20] = "У этого корабля лучшая защита из всех, что у нас есть.\nЗащита: 130\nАтака: 10";

			// Shield, field and mirror add-ons occupy indices 21 to 29 here too, so the same index
			// picks the same item in both languages.
			Upgrade_Discription[21] = "\n\nЩит\n\nПервый прототип энергетического щита.\n\n++Щит\n(Энергия: 5)";
			Ship_Discription[21] = "Наши ученые никогда не видели подобного...\nЗащита: +5";

			Upgrade_Discription[22] = "\n\nЩит\n\nУлучшенный энергетический щит.\n\n++Щит\n(Энергия: 10)";
			Ship_Discription[22] = "Наши ученые никогда не видели подобного...\nЗащита: +10";

			Upgrade_Discription[23] = "\n\nЗащитное поле\n\nЭто поле может останавливать лазеры.\n\n++Поле\n(Энергия: 15)";
			Ship_Discription[23] = "Это поле может остановить лазеры пришельцев 5 раз.";

			Upgrade_Discription[24] = "\n\nЩит\n\nУлучшенный энергетический щит.\n\n++Щит\n(Энергия: 15)";
			Ship_Discription[24] = "Наши ученые никогда не видели подобного...\nЗащита: +15";

			Upgrade_Discription[25] = "\n\nЗеркало\n\nМожет отражать выстрелы.\n\n++Зеркало\n(Энергия: 15)";
			Ship_Discription[25] = "Это энергетическое поле может отразить 2 выстрела.";

			Upgrade_Discription[26] = "\n\nЩит\n\nУлучшенный энергетический щит.\n\n++Щит\n(Энергия: 20)";
			Ship_Discription[26] = "Наши ученые никогда не видели подобного...\nЗащита: +20";

			Upgrade_Discription[27] = "\n\nЗащитное поле\n\nЭто поле может останавливать лазеры.\n\n++Поле\n(Энергия: 30)";
			Ship_Discription[27] = "Это поле может остановить лазеры пришельцев 10 раз.";

			Upgrade_Discription[28] = "\n\nЗеркало\n\nМожет отражать выстрелы.\n\n++Зеркало\n(Энергия: 30)";
			Ship_Discription[28] = "Это энергетическое поле может отразить 4 выстрела.";

			Upgrade_Discription[29] = "\n\nЩит\n\nУлучшенный энергетический щит.\n\n++Щит\n(Энергия: 30)";
			Ship_Discription[29] = "Наши ученые никогда не видели подобного...\nЗащита: +30";

			// Support ships at 30 to 33, again with paralysis time and energy yield in their stat
			// lines.
			Upgrade_Discription[30] = "\n\nПарализатор\n\nМы можем создать пушки, парализующие врагов.\n\n++Корабль\n(Энергия: 15)";
			Ship_Discription[30] = "Этот корабль парализует врагов в бою.\nЗащита: 30\nПар: 5 сек";

			Upgrade_Discription[31] = "\n\nПоле\n\nМы можем производить энергию во время битвы.\n\n++Корабль\n(Энергия: 15)";
			Ship_Discription[31] = "Этот корабль производит энергию.\nЗащита: 30\nЭн: +15";

			Upgrade_Discription[32] = "\n\nПоле\n\nМы можем производить энергию во время битвы.\n\n++Корабль\n(Энергия: 30)";
			Ship_Discription[32] = "Этот корабль производит энергию.\nЗащита: 30\nЭн: +30";

			Upgrade_Discription[33] = "\n\nПарализатор\n\nМы можем создать пушки, парализующие врагов.\n\n++Корабль\n(Энергия: 30)";
			Ship_Discription[33] = "Этот корабль парализует врагов в бою.\nЗащита: 60\nПар: 5 сек";

			// The five energy upgrades at 34 to 38 share one blurb here, including at index 38,
			// and their ship texts give +5 four times and then +10.
			Upgrade_Discription[34] = "\n\nЭнергия\n\nГлавный корабль может увеличить прозводство энергии за раз.\n\n++Энергия";
			Ship_Discription[34] = "Повышает энергию, производимую главным кораблем.\nЭнергия: +5";

			Upgrade_Discription[35] = "\n\nЭнергия\n\nГлавный корабль может увеличить прозводство энергии за раз.\n\n++Энергия";
			Ship_Discription[35] = "Повышает энергию, производимую главным кораблем.\nЭнергия: +5";

			Upgrade_Discription[36] = "\n\nЭнергия\n\nГлавный корабль может увеличить прозводство энергии за раз.\n\n++Энергия";
			Ship_Discription[36] = "Повышает энергию, производимую главным кораблем.\nЭнергия: +5";

			Upgrade_Discription[37] = "\n\nЭнергия\n\nГлавный корабль может увеличить прозводство энергии за раз.\n\n++Энергия";
			Ship_Discription[37] = "Повышает энергию, производимую главным кораблем.\nЭнергия: +5";

			Upgrade_Discription[38] = "\n\nЭнергия\n\nГлавный корабль может увеличить прозводство энергии за раз.\n\n++Энергия";
			Ship_Discription[38] = "Повышает энергию, производимую главным кораблем.\nЭнергия: +10";

			// Main-ship upgrades at 39 to 47. The same six indices as in English list an extra
			// cell.
			Upgrade_Discription[39] = "\n\nЯчейка\n\nПостроить больше ангаров для кораблей.\n\n++Ячейка";
			Ship_Discription[39] = "Больше ячеек под корабли.\nЯчейка: +1\nАтака: +5\nЗащита: +50";

			Upgrade_Discription[40] = "\n\nЗащита\n\nУлучшенная структура брони корабля.\n\n++Защита";
			Ship_Discription[40] = "Улучшенная броня\nЗащита: +50";

			Upgrade_Discription[41] = "\n\nАтака\n\nБольше пушек на главном корабле\n\n++Атака\n++Ячейка";
			Ship_Discription[41] = "Лучшее вооружение и новый ангар\nАтака: +5\nЯчейка: +1";

			Upgrade_Discription[42] = "\n\nЗащита\n\nИсследования инопланетной брони могут оказаться полезными.\n\n++Защита";
			Ship_Discription[42] = "Улучшенная броня\nЗащита: +50";

			Upgrade_Discription[43] = "\n\nЗащита\n\nУлучшенная броня главного корабля\n\n++Защита\n++Ячейка";
			Ship_Discription[43] = "Лучшая броня и новый ангар\nЗащита: +25\nЯчейка: +1";

			Upgrade_Discription[44] = "\n\nЗащита\n\nИсследования инопланетной брони могут оказаться полезными.\n\n++Защита";
			Ship_Discription[44] = "Улучшенная броня\nЗащита: +50";

			Upgrade_Discription[45] = "\n\nАтака\n\nБольше пушек на главном корабле\n\n++Атака\n++Ячейка";
			Ship_Discription[45] = "Лучшее вооружение и новый ангар\nАтака: +5\nЯчейка: +1";

			Upgrade_Discription[46] = "\n\nЗащита\n\nУлучшенная броня главного корабля\n\n++Защита\n++Ячейка";
			Ship_Discription[46] = "Лучшая броня и новый ангар\nЗащита: +25\nЯчейка: +1";

			Upgrade_Discription[47] = "\n\nЯЧЕЙКА\n\nБольше ангаров, лучшая броня и атака\n\n++Ячейка";
			Ship_Discription[47] = "Больше ячеек под корабли.\nЯчейка: +1\nАтака: +5\nЗащита: +50";



			// Index 48 again holds the text for when no ship is selected.
			Upgrade_Discription[48] = "НЕТ КОРАБЛЯ";
			Ship_Discription[48] = "Коснитеcь корабля для получения информации.";

			Upgrade_Discription[50] = "СПАСАТЕЛЬНАЯ КАПСУЛА";
			Ship_Discription[50] = "Капсула с десантом. Для спасения пленных и захвата заложников.\nМест: 1\nЗащита: 100";

			// Captions for the upgrade action, in the same order as the English ones.
			Upgrade = "УЛУЧШИТЬ";
			No_Points = "НЕТ ОЧКОВ";
			To_Early = "РАНО";
			Done = "ГОТОВО";

			Upgrades = "УЛУЧШЕНИЯ";
			Alien_Points = "ОЧКИ ТЕХНОЛОГИЙ";

			// Indices 0 to 17 follow the same sequence as English: the opening, the army screen,
			// then the first battle.
			Tutorial_Code.Tutorial_Dialog[0] = "   Добрый день, капитан! Меня зовут Сьюзи и я - ваш персональный ИИ, созданный для помощи в сражениях. (коснитесь текста, чтобы продолжить)";
			Tutorial_Code.Tutorial_Dialog[1] = "   Мы находимся в космическом тренировочном центре, и первое, что мы должны сделать - узнать основы космических битв. (Если хотите, можете пропустить обучение)";
			Tutorial_Code.Tutorial_Dialog[2] = "   Итак, капитан, ты хочешь пропустить обучение?";

			Tutorial_Code.Tutorial_Dialog[3] = "   Это экран формирования армии. Здесь ты можешь выбрать корабли, которые будут участвовать в битве. (коснитесь, чтобы продолжить)";
			Tutorial_Code.Tutorial_Dialog[4] = "   Это корабли, доступные в данный момент. После побед их будет больше, не сомневайся!";
			Tutorial_Code.Tutorial_Dialog[5] = "   Это ячейки для кораблей, которые будут участвовать в битве. Пока доступна лишь одна ячейка.";
			Tutorial_Code.Tutorial_Dialog[6] = "   Теперь коснись корабля, чтобы добавить его в ячейку.";
			Tutorial_Code.Tutorial_Dialog[7] = "   Отлично! Помни, что уровень не начнется, пока хотя бы 1 ячейка остается пустой. Нажми \"СТАРТ\" и битва начнется!";


			Tutorial_Code.Tutorial_Dialog[8] = "   Это твоя первая битва, капитан. Следуй моим советам, и мы не повзрываем лишнего. Надеюсь...";
			Tutorial_Code.Tutorial_Dialog[9] = "   Эта огромная штука - твой главный корабль. Если его уничтожат, битва будет проиграна.";
			Tutorial_Code.Tutorial_Dialog[10] = "   Это показатели здоровья твоего главного корабля, корабля противника и оставшейся энергии. Давай о ней и поговорим.";
			Tutorial_Code.Tutorial_Dialog[11] = "   Энергия используется для строительства кораблей. Как видишь, сейчас ее нет и нужно что-то делать. ";
			Tutorial_Code.Tutorial_Dialog[12] = "   Твой главный корабль может производить 1 энергетическую ячейку в 15 секунд.";
			Tutorial_Code.Tutorial_Dialog[13] = "   Видишь? Хватай ее скорей! Через 15 секунд она самоуничтожится!";
			Tutorial_Code.Tutorial_Dialog[14] = "   Теперь у нас достаточно энергии, чтобы построить первый истребитель. Коснись иконки с изображением корабля.";
			Tutorial_Code.Tutorial_Dialog[15] = "   Видишь это синее поле? Коснись его и корабль проложит свой курс в указанное тобой место.";
			Tutorial_Code.Tutorial_Dialog[16] = "   Ха! Ты же не думал, что все будет так просто? Посмотрим, справится ли наш корабль с этим импровизированным макетом.";
			Tutorial_Code.Tutorial_Dialog[17] = "   Уф! Тяжеловато было, надо сказать! Надеюсь, ты не паниковал больше, чем нужно! Поздравляю с первой победой!\n(завершить)";


			// Splices Profile_Name into eleven lines in this branch (indices 19, 20, 36, 45, 59,
			// 65, 79, 92, 99, 109 and 125), against two in English. Each splice does its own
			// Camera.main.GetComponent lookup, so this branch does eleven lookups per call, every
			// frame.
			Tutorial_Code.Tutorial_Dialog[19] = "   Прошу прощения, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ", что прерываю ваш сон, но случилось нечто важное, срочно требующее вашего вмешательства. Система ПКО только что сообщила, что Земля атакована неизвестным флотом, более 90% наших сил уничтожена. ";
			Tutorial_Code.Tutorial_Dialog[20] = "   Еще раз простите, что не даю вам заснуть, но вы - единственный капитан космического судна, оставшийся в живых. Вот:\n   1. Капитан Шейпард (мертв)\n   2. Капитан Трал (мертв) ...\n   999. Капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + " (спит)";
			Tutorial_Code.Tutorial_Dialog[21] = "   Проснулись? Чудесно! Мне не хотелось включать модуль ругательств и насильно поднимать вас с постели. Обломки других судов, дрейфующие в космосе так завораживают, что я не сразу заметила ваше имя в списке.  ";
			Tutorial_Code.Tutorial_Dialog[22] = "   Не хочу вас пугать, но наши шансы на выживание по моим оценкам осотавляют 0, 000038 %. Поэтому я настоятельно рекомендую внимательно выслушать меня. Пока вы спали, на Землю напали. Мы не поняли, кто, но в этом нам еще предстоит разобраться.";
			Tutorial_Code.Tutorial_Dialog[23] = "   Cитуация такова. В нашем распоряжении остались только земные истребители класса Elis, лишь недавно приспособленные для боя в космосе. Минус заключается в том, что противник уничтожает корабли класса Elis за 0,5783 секунды. Плюс - кораблей много.";
			Tutorial_Code.Tutorial_Dialog[24] = "   Предлагаю использовать все силы, что у нас есть. Наша задача - не проявлять свой тактический гений, а выжить. Используйте как можно больше кораблей, собирайте энергию после убийства врагой и, думаю, у нас все получится.";
			Tutorial_Code.Tutorial_Dialog[25] = "   Ура-ура-ура. Думаю, что нам необходимо использовать полученное преимущество и после небольшой передышки переходить от обороны к нападению. Наши ученые, оставшиеся в живых, могут изучить устройство нейтрализованных кораблей противника.";
			Tutorial_Code.Tutorial_Dialog[26] = "   Мой молекулярный анализатор считает, что лазеры намного мощнее наших ракет. Думаю, что каждая победа будет давать нам определенное преимущество и возможность улучшить наш флот. Пока же посмотрите статистику боя, капитан.";


			// From 27 onward the Russian entries are full narrative lines rather than the short
			// goal summaries. They still fill the same slots and keep the block of a pre-battle
			// pair followed by an after-battle pair.
			Tutorial_Code.Tutorial_Dialog[27] = "   Кажется они отступают, капитан. Основная часть вражеского флота совершила прыжок в сторону Марса и нам нужно срочно их догнать. Проблема заключется в том, что нам не хватит энергии на такой прыжок";
			Tutorial_Code.Tutorial_Dialog[28] = "   Часть вражеского флота осталась у Луны. Нам срочно нужна энергия и для ее получения нам необходимо уничтожить эту группировку. Если у нас не получится с ними разобраться и собрать достаточное количество энергии - все пропало, капитан";
			Tutorial_Code.Tutorial_Dialog[29] = "   У нас получилось! Я уже отдала приказ экипажу готовиться к прыжку, скоро мы поквитаемся с захватчиками! Вы заметили, что они начали использовать какие-то защитные щиты на своих кораблях? Возможно, стоит разработать такие же?";
			Tutorial_Code.Tutorial_Dialog[30] = "   Не забывайте, что после каждого боя, мы можем улучшить нашу армию по четырем направлениям: усовершенствовать корабли, оптимизировать производство энергии, улучшить нараметры главного корабля и разработать защитные системы.";
			Tutorial_Code.Tutorial_Dialog[31] = "   Один из наших кораблей притянуло к вражеской армаде во время прыжка. Там остался наш ученый, доктор Нортон. Возможно, он сумел раздобыть полезную информацию, поэтому необходимо послать за ним спасательный ботик.";
			Tutorial_Code.Tutorial_Dialog[32] = "   Мы переделали один из грузовых челноков в спасательный. Отправьте его за доктором Нортоном, капитан. Желательно успеть до того, как будет разрушен корабль, на котором застрял доктор";
			Tutorial_Code.Tutorial_Dialog[33] = "   Браво, капитан! Теперь вы умеете не только ломать, но и строить. Профессор Нортон записал по памяти некоторые схемы улучшений и готов применить часть из них в наших целях.";
			Tutorial_Code.Tutorial_Dialog[34] = "   Воспользуйтесь его смелостью и поторопитесь усовершенствовать наш флот.";
			Tutorial_Code.Tutorial_Dialog[35] = "   Теперь, когда мы нагнали врага и спасли нашего храброго профессора, самое время нанести удар по флагману их горстки кораблей. Чем больше противника останется металлоломом здесь, тем проще нам будет дышаться дальше.";
			Tutorial_Code.Tutorial_Dialog[36] = "   Однако не забудьте о том, что загнанные в угол крысы дерутся отчаянно и больно. Вероятность победы - 1, 46%. Удачи, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ".";
			Tutorial_Code.Tutorial_Dialog[37] = "   Вы выиграли эту битву! Поздравляю, капитан. Проследите, чтобы ваши заместители больше не заключали пари на поражение, или вам лично придется отбирать у них нелегальный алкоголь.";
			Tutorial_Code.Tutorial_Dialog[38] = "   Не забудьте лично проверить качество усовершенствований, которые проводятся в наших лабораториях.";
			Tutorial_Code.Tutorial_Dialog[39] = "   Мой капитан, наши люди сейчас работают снаружи корабля, и им необходимо прикрытие от вражеских залпов. Трое пилотов первого класса ждут, что вы присоединитесь к ним этим утром на нашем флагмане, чтобы удержать нападающих.";
			Tutorial_Code.Tutorial_Dialog[40] = "   Продержитесь некоторое время, пока я занята подсчетами наших пушек и лазеров";

			// Thanks and demo notice at 41 and 42, matching the English slots.
			Tutorial_Code.Tutorial_Dialog[41] = "   Спасибо, что скачали игру Distant Stars, разработчик искренне надеется, что вы не потратили свое время даром!";
			Tutorial_Code.Tutorial_Dialog[42] = "   Данная демо-версия ограничена 5 уровнями. Купить полную версию вы можете, коснувшись этого текста.";

			Tutorial_Code.Tutorial_Dialog[43] = "   Капитан, наши люди попали в плен! Снаряжайте спасательные челноки. Очень важно сделать это быстро, иначе наши механики попросту замерзнут в инопланетных кораблях.";
			Tutorial_Code.Tutorial_Dialog[44] = "   Мой молекулярный анализатор показывает, что энергия, собранная вблизи этой планеты, будет обогащена Ураном. Логично, не правда ли? Соберите как можно больше энергии после спасения механиков.";
			Tutorial_Code.Tutorial_Dialog[45] = "   Превосходно. Теперь мы потратим часть собранной энергии на лечение наших людей. Вы могли бы поворачивать свой корабль быстрее, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ".";
			Tutorial_Code.Tutorial_Dialog[46] = "   Но все равно вы большой молодец. Можете взять лишнюю порцию космических горячих котлет. После того, как усовершенствуете наши технологии.";
			Tutorial_Code.Tutorial_Dialog[47] = "   Капитан, здесь остановилась очередная часть вражеского флота. Мои системы наблюдения показывают, что вокруг их флагмана развита неприлично высокая активность. Вероятно, они строят новые корабли-мины. По счастью, их создание очень затратно и мы можем помешать.";
			Tutorial_Code.Tutorial_Dialog[48] = "   Не дайте им собрать энергию вокруг нас, сделайте это сами и побыстрее уничтожьте флагман. Иначе эти маленькие юркие мины здорово попортят нам кровь.";
			Tutorial_Code.Tutorial_Dialog[49] = "   Поздравляю с очередной победой. Это было нетрудно, капитан, я подсчитала вероятность победы с помощью своих процессоров последнего поколения. Сегодня их начистили до блеска и установили новую систему вентиляции, подсмотренную на Уране. Это здорово.";
			Tutorial_Code.Tutorial_Dialog[50] = "   Не забудьте заглянуть в ангар к механикам и посмотреть, как продвигаются улучшения.";
			Tutorial_Code.Tutorial_Dialog[51] = "   Теперь, когда мы разрушили коварный инопланетный план размножения, нам нужно всего лишь разбить остатки их флота.";
			Tutorial_Code.Tutorial_Dialog[52] = "   С этим вы справитесь и без меня, капитан. Я должна отключиться для перезагрузки.";
			// Entries 53 to 56 read like a system failure but are ordinary dialog strings in the
			// sequence. Nothing here raises an error or changes state.
			Tutorial_Code.Tutorial_Dialog[53] = "   Программа выполнила недопустимую операцию и будет закрыта.";
			Tutorial_Code.Tutorial_Dialog[54] = "   Просьба обратиться к системному администратору.";
			Tutorial_Code.Tutorial_Dialog[55] = "   <SYSTEM ERROR><SUSIE ERROR>.";
			Tutorial_Code.Tutorial_Dialog[56] = "   Недостаточно энергии для перезапуска Сьюзи.";
			Tutorial_Code.Tutorial_Dialog[57] = "   Отлично, капитан! Вы собрали для меня необходимую энергию. Она такая красивая.";
			Tutorial_Code.Tutorial_Dialog[58] = "   Приходите сегодня в серверную. Профессор Нортон ждет вас.";
			Tutorial_Code.Tutorial_Dialog[59] = "   Капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + "! Почему вы до сих пор не изучили врага изнутри?";
			Tutorial_Code.Tutorial_Dialog[60] = "   Доктор Нортон просит биологический материал для исследований. Несколько пилотов уже получили приказ переоборудовать грузовые челноки с холодильными камерами. Отправьте их за несколькими представителями инопланетной расы.";
			Tutorial_Code.Tutorial_Dialog[61] = "   Теперь мы можем узнать что-либо новое для наших докторов. Профессор Нортон выражает признательность пилотам, захватившим пленника.";
			Tutorial_Code.Tutorial_Dialog[62] = "   Загляните к нему в операционную, усовершенствуйте наши технологии.";
			Tutorial_Code.Tutorial_Dialog[63] = "   Скоро будут готовы новые корабли. Вам необходимо отбивать атаки некоторое время, пока не придет подкрепление.";
			Tutorial_Code.Tutorial_Dialog[64] = "   Понадобится много энергии, подготовьтесь к их приходу как следует, капитан.";
			Tutorial_Code.Tutorial_Dialog[65] = "   У вас получилось, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ". В будущем нам придется еще не раз собирать энергетические ячейки для нашего флота.";
			Tutorial_Code.Tutorial_Dialog[66] = "   Вы можете совершенствовать свои навыки в этом, заглянув в подсобки.";
			Tutorial_Code.Tutorial_Dialog[67] = "   О, нет. Профессор Нортон убежал на несанкционированную разведку в челноке с накопленными энергетическими ячейками. Его с помощниками опять захватили в плен инопланетяне. Настоятельно рекомендую назначить ему взыскание, если он умрет.";
			Tutorial_Code.Tutorial_Dialog[68] = "   Освободите пленников и соберите еще энергии для ваших новых кораблей.";
			Tutorial_Code.Tutorial_Dialog[69] = "   Замечательно. Ваши ученые на редкость недисциплинированные люди, но работать они умеют.";
			Tutorial_Code.Tutorial_Dialog[70] = "   Воспользуйтесь новыми сведениями доктора Нортона и проведите необходимые улучшения.";
			Tutorial_Code.Tutorial_Dialog[71] = "   Наши неприятности еще не закончились. Видите ли, тот маленький кораблик, вокруг которого суетятся другие маленькие кораблики, очевидно прирастает новыми отсеками и ангарами. Они спешно делают новый флагман.";
			Tutorial_Code.Tutorial_Dialog[72] = "   К инопланетянам прибыло подкрепление и немалое. Вам нужно уничтожить главный корабль до того, как он начнет обустраивать базу.";
			Tutorial_Code.Tutorial_Dialog[73] = "   Не забудьте улучшить наши технологии, когда будете проходить мимо слесарей.";
			Tutorial_Code.Tutorial_Dialog[74] = "   Им был отдан приказ работать в три смены, подтвердите его капитанским допуском.";
			Tutorial_Code.Tutorial_Dialog[75] = "   Наши новые корабли требуют все больше энергетического топлива. Хорошо, что наши ученые сумели переоборудовать баки под новый вид топлива и теперь достаточно собирать остатки чужого флота, чтобы продолжить летать.";
			Tutorial_Code.Tutorial_Dialog[76] = "   Постарайтесь сделать это как можно быстрее, чтобы перейти к другим задачам. Не забудьте, что остатки флота получаются из целых кораблей, а значит, их нужно предварительно разрушить.";
			Tutorial_Code.Tutorial_Dialog[77] = "   Отлично, капитан! Вы стали очень запасливы.";
			Tutorial_Code.Tutorial_Dialog[78] = "   Проверьте отсеки рядом с двигателем, возможно, новые усовершенствования требуются именно там.";
			Tutorial_Code.Tutorial_Dialog[79] = "   Капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ", поступило два важных сообщения. Первое: инопланетные захватчики поймали наших разведчиков на своих укрепленных базах. Их физические показатели зашкаливают - возможно, все дело в пытках.";
			Tutorial_Code.Tutorial_Dialog[80] = "   И второе: с этой планеты поднимается новый рой кораблей. Я отдала приказ подойти дополнительным силам, но нашим людям требуется время. Спасите разведчиков и отбивайтесь, сколько хватит сил.";
			Tutorial_Code.Tutorial_Dialog[81] = "   Браво! Вы сумели вытащить разведчиков из вражеских лап. И неважно, что один из них скончался прямо в нашей операционной. Самое главное - информацию - он успел передать.";
			Tutorial_Code.Tutorial_Dialog[82] = "   Воспользуйтесь ею с умом. Мои системы показывают, что стоит проверить, как продвигается улучшение продуцирующих энергию кораблей.";
			Tutorial_Code.Tutorial_Dialog[83] = "   Замечательная планетка, не правда ли? Качество здешнего топлива ухудшается в геометрической прогрессии. Следовательно, его нужно больше. Отправьте все имеющиеся грузовые челноки, они понадобятся для хранения собранного топлива.";
			Tutorial_Code.Tutorial_Dialog[84] = "   Ваша задача - разрушить вон тот бестолково кружащийся корабль. Мои системы показывают, что он под завязку набит врагами. Будет не лишним убить их как можно больше одним махом.";
			Tutorial_Code.Tutorial_Dialog[85] = "   В ходе этого боя уничтожено более сорока больших живых целей. Мои поздравления, капитан. Вы настоящий солдафон.";
			Tutorial_Code.Tutorial_Dialog[86] = "   Просмотрите статистику боя и сделайте соответствующие выводы.";
			Tutorial_Code.Tutorial_Dialog[87] = "   С предыдущего задания вы упустили несколько инопланетян. Теперь они определенно куда-то спешат. Перехватите их до того, как они совершат прыжок куда-нибудь неприятно далеко. Потом можете допросить или уничтожить - на ваш выбор.";
			Tutorial_Code.Tutorial_Dialog[88] = "   Поторопитесь, капитан, эти захватчики очень быстро соображают.";
			Tutorial_Code.Tutorial_Dialog[89] = "   Превосходно, капитан. Напомню вам о необходимости использовать с умом каждый попавший к нам в руки материал. Отдайте их доктору Нортону или механикам в нижние отсеки.";
			Tutorial_Code.Tutorial_Dialog[90] = "   А потом воспользуйтесь результатами для улучшения наших технологий.";
			Tutorial_Code.Tutorial_Dialog[91] = "   Инопланетяне совершили множественный прыжок. У этой планеты осталось не так много от их флота. Но все же достаточно, чтобы снова размножиться. Уничтожьте всех до единого, прежде чем отправляться в погоню за врагами.";
			Tutorial_Code.Tutorial_Dialog[92] = "   Используйте ваши достижения с умом. Вам необходимо выбрать правильную тактику, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ".";
			Tutorial_Code.Tutorial_Dialog[93] = "   Отлично, капитан, эта планета зачищена! По полученным данным, ее атмосфера имеет структуру, отдаленно напоминающую земную.";
			Tutorial_Code.Tutorial_Dialog[94] = "   Профессор Нортон просит разрешения оставить здесь нескольких ассистентов для дальнейшего терраформирования и назвать планету Карой. В его досье указано, что это имя принадлежит его домашнему кактусу.";
			Tutorial_Code.Tutorial_Dialog[95] = "   Для нашей базы на Каре требуется много энергии, без которой терраформирование затянется. Ваша задача - провести зачистку местности и отправить топливо нуждающимся ассистентам доктора Нортона.";
			Tutorial_Code.Tutorial_Dialog[96] = "   По моим данным, у него зреет какая-то странная идея о новых способах разрушать. Добудьте топливо, а я добуду информацию.";
			Tutorial_Code.Tutorial_Dialog[97] = "   Вам стоит знать, что профессор Нортон увлекся японистикой. Я отдала приказ следить за его психическим и физическим состоянием.";
			Tutorial_Code.Tutorial_Dialog[98] = "   Проконтролируйте этот процесс, капитан.";
			Tutorial_Code.Tutorial_Dialog[99] = "   Капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ", наши ученые хотят узнать, как именно происходит уничтожение флагманов враждебного флота.";
			Tutorial_Code.Tutorial_Dialog[100] = "   На роль камикадзе вызвались несколько человек, в том числе профессор Нортон. Вы должны отвлечь его от идеи остаться на разрушаемом корабле сбором энергии с противоположной от боя стороны.";
			Tutorial_Code.Tutorial_Dialog[101] = "   Не забудьте улучшить наш отсек госпиталя. Доктор Нортон был перевозбужден весь вечер. Анализаторы показывают, что ему давно пора в заслуженный отпуск в анабиозной камере с небольшим содержанием ультраседативных препаратов нового поколения.";
			Tutorial_Code.Tutorial_Dialog[102] = "   Проверьте, как усовершенствовались эти препараты.";
			Tutorial_Code.Tutorial_Dialog[103] = "   Прекрасно! Доктор Нортон в такой ярости, что я сохранила записи с видеокамер для потомков. Если они у вас вдруг появятся. Кстати, инопланетяне, чей флагман мы так дерзко уничтожили, тоже в ярости. И это тоже прекрасно.";
			Tutorial_Code.Tutorial_Dialog[104] = "   Вам предстоит долго отбиваться от мстительных инопланетных букашек практически ни с чем. А также необходимо вновь насобирать как можно больше энергии. Дерзайте, капитан.";
			Tutorial_Code.Tutorial_Dialog[105] = "   Да-да-да, мой капитан, вы снова на высоте, не правда ли? Посмотрите, как красивы эти дрейфующие обломки на орбите Ардена. Из них со временем получится замечательный искуственный спутник.";
			Tutorial_Code.Tutorial_Dialog[106] = "   Загляните в ангары. Механики подготовили новые улучшения для наших нужд.";
			Tutorial_Code.Tutorial_Dialog[107] = "   Пока вы любовались какой-то космической клоакой, нас настигли новые вражеские силы. В чешуе, как на подбор. И все новые и новые виды вооружения.";
			Tutorial_Code.Tutorial_Dialog[108] = "   Как насчет того, чтобы уничтожить корабль, на котором они переслали новое оружие? Это надо сделать, пока наши ученые ищут способ закрыть переход в гиперпространство.";
			Tutorial_Code.Tutorial_Dialog[109] = "   Поздравляю, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ", вы снова выдержали! На следующей волне будет еще интереснее.";
			Tutorial_Code.Tutorial_Dialog[110] = "   Попробуйте новую идею профессора Нортона. Кажется, он слишком полюбил разговаривать с зеркалами и сделал на основе своего сдвига новые разработки.";
			Tutorial_Code.Tutorial_Dialog[111] = "   Капитан, мои системы наблюдения показывают наличие гоминоидной жизни на этой планете. И эта жизнь, очевидно, тоже не в восторге от наших захватчиков. Я перехватила некоторые сообщения, на их расшифровку потребуется время.";
			Tutorial_Code.Tutorial_Dialog[112] = "   Однако этого времени может не хватить. Необходимо спасти нескольких представителей планеты Дза с кораблей наших общих врагов.";
			Tutorial_Code.Tutorial_Dialog[113] = "   Не правда ли, интересные приспособления у этих гоминоидов? Культурное развитие по-видимому где-то подзадержалось.";
			Tutorial_Code.Tutorial_Dialog[114] = "   Поэтому я считаю, что их стоит ознакомить с частью наших разработок. Тех, что подревнее.";

			// The final blocks mirror English: goal pairs at 116 and 117, 120 and 121, and 124 and
			// 125, each followed by an after-battle pair.
			Tutorial_Code.Tutorial_Dialog[116] = "   В этой солнечной системе очень интересная форма жизни. Будет полезно заручиться ее поддержкой, когда мы наконец одолеем агрессоров и захотим поделиться с ними достижениями нашей мысли.";
			Tutorial_Code.Tutorial_Dialog[117] = "   Разумеется, первым делом надо просветить их о видах политического строя на нашей планете. Пока вы будете уничтожать здесь корабли, я подготовлю доклады на данную тему. Небольшие, страниц на триста.";
			Tutorial_Code.Tutorial_Dialog[118] = "   Прекрасно, капитан. Вы превосходно управляетесь с остатками вражеских армий. Возможно, я упомяну это в учебнике истории, который готовлю для наших новых друзей.";
			Tutorial_Code.Tutorial_Dialog[119] = "   Будьте добры заняться усовершенствованием наших технологий. Или хотя бы почистите корабль.";
			Tutorial_Code.Tutorial_Dialog[120] = "   Здесь определенно не хватает правильного терраформирования. Правда, дорабатывать на планете очень много, поэтому озаботьтесь нужным количеством энергии для наших терра-генераторов.";
			Tutorial_Code.Tutorial_Dialog[121] = "   Обязательно ведите учет собираемой энергии. Вы расходуете топливо совершенно бесконтрольно. Это недопустимо.";
			Tutorial_Code.Tutorial_Dialog[122] = "   И учитывайте, что энергетические ячейки не бесконечны, когда будете планировать новые улучшения.";
			Tutorial_Code.Tutorial_Dialog[123] = "   Вы совсем не следите за своими ресурсами капитан.";
			Tutorial_Code.Tutorial_Dialog[124] = "   Мы добрались до головной части этого флота. Видите этот огромный флагман? Как он блестит под лучами местного желтого карлика. Если вы не будете достаточно расторопны и агрессивны, все ваши усилия по зачистке территорий нескольких солнечных систем пойдут прахом.";
			Tutorial_Code.Tutorial_Dialog[125] = "   Дерзайте, капитан " + Camera.main.GetComponent<Save_Load_Script> ().Profile_Name + ". Связные с Кары обещают назвать в вашу честь какой-нибудь материк, если вы умрете.";
			Tutorial_Code.Tutorial_Dialog[126] = "   Надо же, вы все еще живы. Поздравляю, капитан. Вы одолели блестящую победу над блестящей армадой. Это было почти грандиозно.";
			Tutorial_Code.Tutorial_Dialog[127] = "   Может быть, вам даже присвоят звание адмирала. Если будет, кому присваивать.";

			// HUD and pause-menu captions. Enemies, Energy_Need, Hostages and Stay_Alive keep the
			// trailing colon and space used in English.
			Player_Health = "ЗДОРОВЬЕ";
			Enemys_Health = "ЗДОРОВЬЕ ВРАГА";
			Energy = "ЭНЕРГИЯ";
			Planet = "ПЛАНЕТА";
			Time = "ВРЕМЯ";
			Enemies_Killed = "УБИТО ВРАГОВ";
			Ok_Suzie = "ОК, Сьюзи";
			Victory = "ПОБЕДА";
			Defeat = "ПОРАЖЕНИЕ\nПОПРОБУЙ\nЕЩЕ";
			Resume = "ПРОДОЛЖИТЬ";
			Restart_Level = "НАЧАТЬ ЗАНОВО";
			To_Main_Menu = "ГЛАВНОЕ МЕНЮ";
			Enemies = "ВРАГИ: ";
			Pause = "МЕНЮ";
			Energy_Need = "НУЖНО ЭНЕРГИИ: ";
			Hostages = "ЗАЛОЖНИКИ: ";
			Stay_Alive = "ВЫЖИТЬ: ";

		}

	}
	
}
