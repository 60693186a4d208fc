/*
 * Runs the main menu scene. Start writes default settings into PlayerPrefs the first time each
 * setup marker is missing. It then restores the car materials and the option indicators from those
 * settings and resets static state shared with the game modes. Update turns each left mouse-up
 * into a raycast from the main camera and acts on whichever menu GameObject was hit. The screens
 * form a chain of integer flags: Start_Game sets LOCATION_SELECT, a location sets AREA_SELECT, a
 * mode sets TIME_SELECT, and day or night sets WEATHER_SELECT, while OPTIONS_SELECT sits beside
 * the chain. The final choice loads a game scene, and the picks reach it through public static
 * fields such as the LOCATION_, TIME_, WEATHER_ and _MODE flags and RAND_PARKING.
 */
using UnityEngine;
using admob;

public class Menu : MonoBehaviour
{
	//***************MONEY

public GameObject MONEY1;
/// <summary>
/// Together with MONEY1 above, these are the reward panels for ORIENTATION.MONEY_ADD,
/// DOSTAVKA_MODE.MONEY_ADDS and PARKOVKA_MODE.MONEY_ADDS, in that order. Update shows a panel and
/// hides the main menu while its flag is 1, and a click on the panel clears the flag and brings the
/// menu back.
/// </summary>
public GameObject MONEY2;
public GameObject MONEY3;

//***************KARTA

public Texture NORM;
/// <summary>
/// With NORM above, these textures pair by position with the materials car1 to car9, and
/// CAR_GLASS_NORM pairs with CAR_GLASS. Start writes each texture into its material's mainTexture.
/// </summary>
public Texture NORM2;
public Texture NORM3;
public Texture NORM4;
public Texture NORM5;
public Texture NORM6;
public Texture NORM7;
public Texture NORM8;
public Texture NORM9;
public Texture CAR_GLASS_NORM;
public Material CAR_GLASS;

//************************CARS
public Material car1;
/// <summary>
/// car222 is the second material in the list and receives NORM2 in Start.
/// </summary>
public Material car222;
public Material car3;
public Material car4;
public Material car5;
public Material car6;
public Material car7;
public Material car8;
public Material car9;

//*************ПЕРВОЕ МЕНЮ

public static int SEARCH_MODE = 0;
/// <summary>
/// Together with SEARCH_MODE above, these are static so that the chosen mode survives
/// Application.LoadLevel and can be read from the game scene. Each mode pick on the area screen
/// sets its own flag to 1 and the other mode flags to 0.
/// </summary>
public static int ORIENT_MODE = 0;
public static int FREERIDE_MODE = 0;
		
/// <summary>
/// 0 while the first options page is shown and 1 while the second page (OPTIONS_MORE_BACKGROUND) is
/// shown. Inactive GameObjects cannot be hit by Physics.Raycast, so hiding a page also disables its
/// buttons.
/// </summary>
public int OPTIONS_ADVANCE = 0;

/// <summary>
/// engine_sound plays when a click launches a game scene (a weather pick or real time). Click plays
/// for every other menu button.
/// </summary>
public AudioClip engine_sound;

public AudioClip Click;

/// <summary>
/// Every raycast in Update shares this field. Each check reads hit.collider only right after its
/// own Raycast has returned true, so no value is carried from one check to the next.
/// </summary>
private RaycastHit hit;
/// <summary>
/// ENG through Exit, together with LOGO, make up the main menu. Each sub-screen hides this group
/// while it is open, and its back or close action shows the group again.
/// </summary>
public GameObject ENG;
public GameObject RUS;
public GameObject LOGO;
public GameObject TO_GARAGE;

public GameObject Start_Game;

public GameObject More;

public GameObject Options;

public GameObject Exit;
		
		//********************Выбор режимов		
		
public GameObject AREA_Background;
/// <summary>
/// AREA_back and MORE_AREA belong to the first mode page (freeride, search, orient). MORE_AREA_BACk
/// belongs to the second page (delivery, parking, career). A click on MORE_AREA or on
/// MORE_AREA_BACk swaps the two pages.
/// </summary>
public GameObject AREA_back;
public GameObject MORE_AREA;
public GameObject MORE_AREA_BACk;
public GameObject FREERIDE;
public GameObject SEARCH;
public GameObject ORIENT;
public GameObject dostavka;
public GameObject PARKING;
public GameObject CAREER;
		
		
/// <summary>
/// Set to 1 by a location pick to open the mode screen. It goes back to 0 when a mode is picked, on
/// AREA_back, or on Escape. Most main-menu buttons at the end of Update also require it to be 0.
/// </summary>
public int AREA_SELECT = 0;
		
//**********************МЕНЮ ОПЦИЙ
		
public int OPTIONS_SELECT = 0;
		
//*****************ВРЕМЯ СУТОК

public int TIME_SELECT;
		
//*********************ПОГОДА

public int WEATHER_SELECT;

/// <summary>
/// This is the container of the weather screen. It is shown while WEATHER_SELECT is 1, and on the
/// way in from the day or night buttons.
/// </summary>
public GameObject WEATHER_back;
/// <summary>
/// A weather flag is set to 1 just before its scene loads. Start puts all four back to 0, so each
/// visit to the menu begins with no weather chosen.
/// </summary>
public static int WEATHER_SUNNY_SELECT = 0;
public static int WEATHER_FOG_SELECT = 0;
public static int WEATHER_RAIN_SELECT = 0;
public static int WEATHER_SNOW_SELECT = 0;
public GameObject WEATHER_SUNNY;
public GameObject WEATHER_RAIN;
public GameObject WEATHER_FOG;
public GameObject WEATHER_SNOW;
		
		
		
		//**********************LOCATION
		
public GameObject LOCATION_back;
/// <summary>
/// LOCATION_background is the location screen. The location block in Update shows it every frame
/// while LOCATION_SELECT is 1 and hides it when a location or back is clicked.
/// </summary>
public GameObject LOCATION_background;
public GameObject LOCATION_URAL;
public GameObject LOCATION_SYBERIA;
public GameObject LOCATION_KAMCHATKA;
public GameObject LOCATION_back_button;
/// <summary>
/// A location pick sets exactly one of these static flags to 1 and the other two to 0. The weather
/// screen uses them to choose which weather buttons appear and which scene to load: Syberia loads
/// GAME_SNOW, Ural loads GAME and Kamchatka loads GAME_KAM.
/// </summary>
public static int LOCATION_URAL_SELECT = 0;
public static int LOCATION_SYBERIA_SELECT = 0;
public static int LOCATION_KAMCHATKA_SELECT = 0;
/// <summary>
/// Set to 1 by Start_Game and read at the top of Update. Because that check has already run when
/// Start_Game is clicked, the location screen first appears on the next frame.
/// </summary>
public int LOCATION_SELECT = 0;

/// <summary>
/// The time-of-day screen. A mode pick opens it by setting TIME_SELECT, and the back button on the
/// weather screen returns to it.
/// </summary>
public GameObject TIME_back;
public GameObject TIME_back_button;
/// <summary>
/// Start resets only TIME_REALITME_SELECT. The day and night flags change only when a time button
/// is clicked.
/// </summary>
public static int TIME_DAY_SELECT = 0;
public static int TIME_NIGHT_SELECT = 0;
public static int TIME_REALITME_SELECT = 0;
public GameObject TIME_REALITME;
public GameObject TIME_DAY;
public GameObject TIME_NIGHT;




/// <summary>
/// Returns from the weather screen to the time screen rather than to the main menu. The location
/// and mode flags stay as they were.
/// </summary>
public GameObject WEATHER_back_button;
				
/// <summary>
/// OPTIONS_back closes the options screen. OPTIONS_Background is the first page and
/// OPTIONS_MORE_BACKGROUND the second; OPTIONS_MORE opens the second page and OPTIONS_2_BACK leaves
/// it.
/// </summary>
public GameObject OPTIONS_back;
public GameObject OPTIONS_Background;
public GameObject OPTIONS_MORE;
public GameObject OPTIONS_MORE_BACKGROUND;
public GameObject OPTIONS_2_BACK;
/// <summary>
/// Each setting has a VLEVO arrow, a VPRAVO arrow and one indicator object per value. An arrow
/// click changes the stored value by one step, and at either end of the range there is no matching
/// check, so the value does not wrap around.
/// </summary>
public GameObject OPTIONS_QUALITY_LOW;
public GameObject OPTIONS_QUALITY_GOOD;
public GameObject OPTIONS_QUALITY_HIGH;
public GameObject OPTIONS_QUALITY_VLEVO;
public GameObject OPTIONS_QUALITY_VPRAVO;
public GameObject OPTIONS_VIEW_VLEVO;
public GameObject OPTIONS_VIEW_VPRAVO;
public GameObject OPTIONS_VIEW_LOW;
public GameObject OPTIONS_VIEW_MED;
public GameObject OPTIONS_VIEW_HIGH;
public GameObject OPTIONS_CONTROL_ACC;
public GameObject OPTIONS_CONTROL_WHEEL;
public GameObject OPTIONS_CONTROL_ARROWS;
public GameObject OPTIONS_CONTROL_VLEVO;
public GameObject OPTIONS_CONTROL_VPRAVO;
public GameObject OPTIONS_PA_VLEVO;
public GameObject OPTIONS_PA_VPRAVO;
public GameObject OPTIONS_PA_OFF;
public GameObject OPTIONS_PA_ON;
public GameObject OPTIONS_BLUR_VLEVO;
public GameObject OPTIONS_BLUR_VPRAVO;
public GameObject OPTIONS_BLUR_OFF;
public GameObject OPTIONS_BLUR_ON;
public GameObject OPTIONS_GLOW_VLEVO;
public GameObject OPTIONS_GLOW_VPRAVO;
public GameObject OPTIONS_GLOW_OFF;
public GameObject OPTIONS_GLOW_ON;
public GameObject OPTIONS_COLORFX_VLEVO;
public GameObject OPTIONS_COLORFX_VPRAVO;
public GameObject OPTIONS_COLORFX_OFF;
public GameObject OPTIONS_COLORFX_ON;
		public GameObject OPTIONS_ANIMAL_VLEVO;
		public GameObject OPTIONS_ANIMAL_VPRAVO;
		public GameObject OPTIONS_ANIMAL_OFF;
		public GameObject OPTIONS_ANIMAL_ON;
		public GameObject OPTIONS_PUL_VLEVO;
		public GameObject OPTIONS_PUL_VPRAVO;
		public GameObject OPTIONS_PUL_OFF;
		public GameObject OPTIONS_PUL_ON;

		/// <summary>
		/// The SUTKI setting has four steps, 0 to 3, stored under the key "SUTKI". Each step has
		/// one indicator, from VERYLOW for 0 to HIGH for 3.
		/// </summary>
		public GameObject OPTIONS_SUTKI_VLEVO;
		public GameObject OPTIONS_SUTKI_VPRAVO;
		public GameObject OPTIONS_SUTKI_HIGH;
		public GameObject OPTIONS_SUTKI_MED;
		public GameObject OPTIONS_SUTKI_LOW;
		public GameObject OPTIONS_SUTKI_VERYLOW;

		/// <summary>
		/// The volume steps are stored under "SOUND_VOLUME". Unlike the other settings, a step here
		/// also changes AudioListener.volume at once.
		/// </summary>
		public GameObject OPTIONS_SOUND_VOLUME_VLEVO;
		public GameObject OPTIONS_SOUND_VOLUME_VPRAVO;
		public GameObject OPTIONS_SOUND_VOLUME_LOW;
		public GameObject OPTIONS_SOUND_VOLUME_MED;
		public GameObject OPTIONS_SOUND_VOLUME_HIGH;
		public GameObject OPTIONS_RADIO_VLEVO;
		public GameObject OPTIONS_RADIO_VPRAVO;
		public GameObject OPTIONS_RADIO_OFF;
		public GameObject OPTIONS_RADIO_ON;

		/// <summary>
		/// These meshes are the click targets. dostavka_MESH and PARKING_mesh pick a mode on the
		/// area screen. CAREER_mesh loads the Career scene whenever its collider is active.
		/// </summary>
		public GameObject dostavka_MESH;
		public GameObject CAREER_mesh;
		public GameObject PARKING_mesh;
		
		//dostavka
		
		int dostavka_MODE;
		
		public GameObject DOSTAVKA_BACKGROUND;
		public GameObject DOSTAVKA_BACK;
		/// <summary>
		/// SHOW_BUY_WINDOW is 1 while the Syberia purchase dialog is open, and SHOW_BUY_WINDOW2
		/// does the same for Kamchatka. While either is 1, the location picks and the back button
		/// on the location screen ignore clicks.
		/// </summary>
		int SHOW_BUY_WINDOW = 0;
		int SHOW_BUY_WINDOW2 = 0;
		//gui
		
		private int Player_Controlss;
		/// <summary>
		/// Together with Player_Controlss above, these are copies of the stored settings. Update
		/// reads back Player_graphics and Player_view to choose indicators and arrow steps; the
		/// other settings are checked through PlayerPrefs directly.
		/// </summary>
		private int Player_graphics;
		private int Player_view;
		private int Player_part;
		private int Player_blur;
		private int Player_glow;
		private int Player_colorfx;
		private int player_animal;
		private int Player_PUL;
		private int player_SUTKI;
		private int Player_sound_quality;
		private int Player_radio;
		private int Player_sound_volume;
		public GUISkin main;
		/// <summary>
		/// These are the tip skins for the loading box in OnGUI. TIP_SKIN picks one of them.
		/// </summary>
		public GUISkin SOVET1;
		public GUISkin SOVET2;
		public GUISkin SOVET3;
		public GUISkin SOVET4;
		public GUISkin SOVET5;
		public GUISkin SOVET6;
		public GUISkin SOVET7;
		public GUISkin SOVET8;
		public GUISkin SOVET9;
		public GUISkin SOVET10;
		/// <summary>
		/// Set to 1 just before each Application.LoadLevel so that OnGUI covers the screen while
		/// the scene loads. Start sets it back to 0.
		/// </summary>
		private int LOADING;
		
		
		/// <summary>
		/// Copies of the PlayerPrefs keys SYBERIA and KAMCHATKA, read in Start: 1 shows the lock
		/// and the purchase path, and 0 means the location is open. A purchase sets both the field
		/// and the key, so the screen changes at once and stays changed on later launches.
		/// </summary>
		private int SYBERIA_STATUS;
		private int KAMJATKA_STATUS;
		private AdmobVNTIS_Interstitial INTERSTITIAL;
/// <summary>
/// Each lock object sits over its location and opens that location's purchase dialog. BUY*_YES
/// makes the purchase and BUY*_NO closes the dialog.
/// </summary>
public GameObject KAMJATKA_LOCK;
public GameObject KAMJATKA_BUY;
public GameObject BUY2_NO;
public GameObject BUY2_YES;
public GameObject SYBERIA_LOCK;
public GameObject SHOW_SYBERIA_BUY;
public GameObject BUY1_NO;
public GameObject BUY1_YES;
private int KKK;
/// <summary>
/// Drawn with Random.Range(1, 11) right before each game scene loads, so every launch can show a
/// different tip.
/// </summary>
private int TIP_SKIN;
/// <summary>
/// Static so that the game scene can read it. Start sets it to 0, and it is redrawn in the range 1
/// to 5 only when PARKOVKA_MODE.PARKOVKA_MODES is 1 at launch.
/// </summary>
public static int RAND_PARKING;
/// <summary>
/// Draws a full-screen box over everything while a scene is loading. TIP_SKIN picks the tip skin,
/// and SOVET7 is the fallback when TIP_SKIN is outside 1 to 10. Every assignment shown here uses
/// Random.Range(1,11), whose integer form excludes the upper bound, so TIP_SKIN is 1 to 10.
/// </summary>
void OnGUI () {
    	// OnGUI can run more than once per frame; each pass picks the skin again and redraws the
    	// box for as long as LOADING stays 1.
    	if (LOADING == 1)
        {
			GUI.skin = SOVET7;
			if (TIP_SKIN == 1) {GUI.skin = SOVET1;}
			if (TIP_SKIN == 2) {GUI.skin = SOVET2;}
			if (TIP_SKIN == 3) {GUI.skin = SOVET3;}
			if (TIP_SKIN == 4) {GUI.skin = SOVET4;}
			if (TIP_SKIN == 5) {GUI.skin = SOVET5;}
			if (TIP_SKIN == 6) {GUI.skin = SOVET6;}
			if (TIP_SKIN == 7) {GUI.skin = SOVET7;}
			if (TIP_SKIN == 8) {GUI.skin = SOVET8;}
			if (TIP_SKIN == 9) {GUI.skin = SOVET9;}
			if (TIP_SKIN == 10) {GUI.skin = SOVET10;}
			// string.Empty gives the box no text, so what appears is the chosen skin's Box style
			// stretched over the whole screen.
			GUI.Box(new Rect(0,0,Screen.width,Screen.height), string.Empty, "Box");
        }
      
}
void Start()
	{
		// Static fields keep their values across scene loads. Without these resets, coming back to
		// the menu would carry the previous run's values into the next game.
		TIME_REALITME_SELECT = 0;
		KKK = 0;
		DOSTAVKA_MODE.CH = 0;
		DOSTAVKA_MODE.TIME_OUT = 0;
		proverkaGRUZ.LOST = 0;
		
		ORIENTATION.CH = 0;
		ORIENTATION.TIME_OUT = 0;
		
		park_check.FINISH_PARK = 0;
		Parkovka.PARK_FAILED = 0;

		// Startup volume mapping: 0 gives 0.3, 1 gives 0.6 and 2 gives 0.7, as the options steps do.
		// Any other stored value leaves AudioListener.volume unchanged.
		if(PlayerPrefs.GetInt("SOUND_VOLUME")== 0)
			{
				AudioListener.volume = 0.3f;
			}	
		if(PlayerPrefs.GetInt("SOUND_VOLUME")== 1)
			{
				AudioListener.volume = 0.6f;
			}
		if(PlayerPrefs.GetInt("SOUND_VOLUME")== 2)
			{
				AudioListener.volume = 0.7f;
			}



			


				
		// All three Career classes and CARRER_MODE are cleared together, so no career state is
		// still set when a non-career mode starts from this menu.
		Career.CARRER_MODE = 0;
		Career.CARRER_RACE = 0;
		Career2.CARRER_MODE = 0;
		Career2.CARRER_RACE = 0;
		Career3.CARRER_MODE = 0;
		Career3.CARRER_RACE = 0;
		CARRER_MODE.TIME_OUT = 0;
		// Set to 0 here so that a game started in any mode other than parking sees no parking
		// index.
		RAND_PARKING = 0;
		// Materials assigned in the Inspector are shared assets, so a texture set on them stays
		// until it is reassigned. This puts each material back to its NORM texture every time the
		// menu opens.
		CAR_GLASS.mainTexture = CAR_GLASS_NORM;
		car1.mainTexture = NORM;
		car222.mainTexture = NORM2;
		car3.mainTexture = NORM3;
		car4.mainTexture = NORM4;
		car5.mainTexture = NORM5;
		car6.mainTexture = NORM6;
		car7.mainTexture = NORM7;
		car8.mainTexture = NORM8;
		car9.mainTexture = NORM9;
	
		
		
		
		WEATHER_SUNNY_SELECT = 0;
		WEATHER_FOG_SELECT = 0;
		WEATHER_RAIN_SELECT = 0;
		WEATHER_SNOW_SELECT = 0;
		// PlayerPrefs.GetInt returns 0 for a key that was never written. On a fresh install every
		// marker therefore reads 0 and every block below runs.
		int FIRST = PlayerPrefs.GetInt("FIRST");
		int FIRST2 = PlayerPrefs.GetInt("FIRST2");
		int FIRST3 = PlayerPrefs.GetInt("FIRST3");
		int FIRST4 = PlayerPrefs.GetInt("FIRST4");
		int FIRST9 = PlayerPrefs.GetInt("FIRST9");
		int FIRST11 = PlayerPrefs.GetInt("FIRST11");
		int FIRST12 = PlayerPrefs.GetInt("FIRST12");
		int FIRST13 = PlayerPrefs.GetInt("FIRST13");
		
		// Each marker block runs once per device because it writes its marker to the exact value
		// it tests for. The blocks run from FIRST13 down to FIRST, so on a fresh install FIRST's
		// full set of defaults is written last; where keys overlap, both blocks write the same
		// values.
		if(FIRST13 != 14)
		{
			PlayerPrefs.SetInt("PUL", 0);
			PlayerPrefs.SetInt("SUTKI", 1);
			PlayerPrefs.SetInt("FIRST13", 14);
		}
		if(FIRST12 != 13)
		{
			PlayerPrefs.SetInt("CARRER2", 0);
			PlayerPrefs.SetInt("CARRER3", 0);
			PlayerPrefs.SetInt("FIRST12", 13);
		}
		
		
		
		
		
		// This marker is compared with 13 and set to 13, and its block resets KAMCHATKA to 1 as
		// well as setting ANIMALS.
		if(FIRST11 != 13)
		{
			PlayerPrefs.SetInt("ANIMALS", 1);
			PlayerPrefs.SetInt("FIRST11", 13);
			PlayerPrefs.SetInt("KAMCHATKA", 1);
		}
		
		// Example: a save that already has FIRST at 12 but no FIRST9 reaches this block. SYBERIA
		// and KAMCHATKA go back to 1, and SOUND_VOLUME and SOUND_RADIO become 1.
		if(FIRST9 != 13)
		{
			PlayerPrefs.SetInt("KAMCHATKA", 1);
			PlayerPrefs.SetInt("SYBERIA", 1);
			PlayerPrefs.SetInt("CAR10", 1);
			PlayerPrefs.SetInt("CAR11", 1);
			PlayerPrefs.SetInt("SOUND_VOLUME", 1);
			PlayerPrefs.SetInt("SOUND_RADIO", 1);
			PlayerPrefs.SetInt("FIRST9", 13);
		}
		
		
		if(FIRST4 != 13)
		{
			PlayerPrefs.SetInt("CAR10", 1);
			PlayerPrefs.SetInt("CAR11", 1);
			PlayerPrefs.SetInt("FIRST4", 13);
		}
		
		if(FIRST3 != 12)
		{
			PlayerPrefs.SetInt("CAR9", 1);
			PlayerPrefs.SetInt("FIRST3", 12);
		}
		if(FIRST2 != 12)
		{
			PlayerPrefs.SetInt("GLOW", 1);
			PlayerPrefs.SetInt("FIRST2", 12);
		}
		if(FIRST != 12)
		{
			PlayerPrefs.SetInt("SYBERIA", 1);
			PlayerPrefs.SetInt("KAMCHATKA", 1);
			PlayerPrefs.SetInt("LANGUAGE", 0);
			PlayerPrefs.SetInt("CARRER", 0);
			PlayerPrefs.SetInt("CARRER2", 0);
			PlayerPrefs.SetInt("CARRER3", 0);
			PlayerPrefs.SetInt("SELECT_CAR", 0);
			PlayerPrefs.SetInt("CAR1", 0);
			PlayerPrefs.SetInt("CAR2", 1);
			PlayerPrefs.SetInt("CAR3", 1);
			PlayerPrefs.SetInt("CAR4", 1);
			PlayerPrefs.SetInt("CAR5", 1);
			PlayerPrefs.SetInt("CAR6", 1);
			PlayerPrefs.SetInt("CAR7", 1);
			PlayerPrefs.SetInt("CAR8", 1);
			PlayerPrefs.SetInt("CAR9", 1);
			PlayerPrefs.SetInt("CAR10", 1);
			PlayerPrefs.SetInt("CAR11", 1);
			// Adds to whatever is stored, so a fresh install, which reads 0, starts with 1000.
			PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY")+1000);
			PlayerPrefs.SetInt("CONTROLS", 0);
			PlayerPrefs.SetInt("GRAPHICS", 1);
			PlayerPrefs.SetInt("VIEW", 1);
			PlayerPrefs.SetInt("PARTICLES", 1);
			PlayerPrefs.SetInt("GLOW", 1);
			PlayerPrefs.SetInt("BLUR", 0);
			PlayerPrefs.SetInt("COLORFX", 0);
			PlayerPrefs.SetInt("PUL", 0);
			PlayerPrefs.SetInt("SUTKI", 1);
			PlayerPrefs.SetInt("ANIMALS", 1);
			PlayerPrefs.SetInt("SOUND_VOLUME", 1);
			// The volume mapping near the top of Start ran before these defaults existed, so the
			// volume is set directly here. Example on a fresh install: the mapping read 0 and set
			// 0.3, and this line raises it to 0.6 to match SOUND_VOLUME 1.
			AudioListener.volume = 0.6f;
			PlayerPrefs.SetInt("SOUND_RADIO", 1);
        

			PlayerPrefs.SetInt("FIRST", 12);
		}
		
		 // Read only after the marker blocks have run, so a fresh install sees both locations as
		 // 1, meaning locked.
		 SYBERIA_STATUS = PlayerPrefs.GetInt("SYBERIA");
		 KAMJATKA_STATUS = PlayerPrefs.GetInt("KAMCHATKA");
		
		
		//gui_setting
		Debug.Log(PlayerPrefs.GetInt("CONTROLS"));
		// The values map as 0 for the wheel, 1 for the arrows and 2 for ACC. For a stored value
		// outside 0 to 2, the three indicators keep the state they have in the scene.
		if(PlayerPrefs.GetInt("CONTROLS")== 0)
			{
				OPTIONS_CONTROL_WHEEL.SetActive(true);
				OPTIONS_CONTROL_ARROWS.SetActive(false);
				OPTIONS_CONTROL_ACC.SetActive(false);
			}
		
		if(PlayerPrefs.GetInt("CONTROLS")== 1)
			{
				OPTIONS_CONTROL_WHEEL.SetActive(false);
				OPTIONS_CONTROL_ARROWS.SetActive(true);
				OPTIONS_CONTROL_ACC.SetActive(false);
			}
		if(PlayerPrefs.GetInt("CONTROLS")== 2)
			{
				OPTIONS_CONTROL_ARROWS.SetActive(false);
				OPTIONS_CONTROL_WHEEL.SetActive(false);
				OPTIONS_CONTROL_ACC.SetActive(true);
			}
		
		// The quality level is applied here from the stored value. Changes made in the options
		// screen are applied only when that screen is closed through OPTIONS_back.
		Player_graphics = PlayerPrefs.GetInt("GRAPHICS");
		if(Player_graphics == 0)
			{
				QualitySettings.currentLevel = QualityLevel.Fast;
			}
		if(Player_graphics == 1)
			{
				QualitySettings.currentLevel = QualityLevel.Good;
			}
		if(Player_graphics == 2)
			{
				QualitySettings.currentLevel = QualityLevel.Beautiful;
			}
		
		
		// Only the matching indicator is switched on here. The options block in Update later turns
		// off the other two each frame, based on Player_view.
		Player_view = PlayerPrefs.GetInt("VIEW");
		if(PlayerPrefs.GetInt("VIEW")== 0)
			{
				OPTIONS_VIEW_LOW.SetActive(true);
			}
		if(PlayerPrefs.GetInt("VIEW")== 1)
			{
				OPTIONS_VIEW_MED.SetActive(true);
			}
		if(PlayerPrefs.GetInt("VIEW")== 2)
			{
				OPTIONS_VIEW_HIGH.SetActive(true);
			}
		
		
		
		
		// Particles, blur, glow, colour effects and animals each use the same 0/1 pair: one
		// indicator is switched on and the other off. Other stored values leave both as they are
		// in the scene.
		Player_part = PlayerPrefs.GetInt("PARTICLES");
		if(PlayerPrefs.GetInt("PARTICLES")== 0)
			{
				OPTIONS_PA_OFF.SetActive(true);
				OPTIONS_PA_ON.SetActive(false);
			}
		if(PlayerPrefs.GetInt("PARTICLES")== 1)
			{
				OPTIONS_PA_ON.SetActive(true);
				OPTIONS_PA_OFF.SetActive(false);
			}
		
		
		Player_blur = PlayerPrefs.GetInt("BLUR");
		if(PlayerPrefs.GetInt("BLUR")== 0)
			{
				OPTIONS_BLUR_OFF.SetActive(true);
				OPTIONS_BLUR_ON.SetActive(false);
			}
		if(PlayerPrefs.GetInt("BLUR")== 1)
			{
				OPTIONS_BLUR_ON.SetActive(true);
				OPTIONS_BLUR_OFF.SetActive(false);
			}
		
		
		Player_glow = PlayerPrefs.GetInt("GLOW");
		if(PlayerPrefs.GetInt("GLOW")== 0)
			{
				OPTIONS_GLOW_OFF.SetActive(true);
				OPTIONS_GLOW_ON.SetActive(false);
			}
		if(PlayerPrefs.GetInt("GLOW")== 1)
			{
				OPTIONS_GLOW_ON.SetActive(true);
				OPTIONS_GLOW_OFF.SetActive(false);
			}
		
		Player_colorfx = PlayerPrefs.GetInt("COLORFX");
		if(PlayerPrefs.GetInt("COLORFX")== 0)
			{
				OPTIONS_COLORFX_OFF.SetActive(true);
				OPTIONS_COLORFX_ON.SetActive(false);
			}
		if(PlayerPrefs.GetInt("COLORFX")== 1)
			{
				OPTIONS_COLORFX_ON.SetActive(true);
				OPTIONS_COLORFX_OFF.SetActive(false);
			}
		
		player_animal = PlayerPrefs.GetInt("ANIMALS");
		if(PlayerPrefs.GetInt("ANIMALS")== 0)
			{
				OPTIONS_ANIMAL_OFF.SetActive(true);
				OPTIONS_ANIMAL_ON.SetActive(false);
			}
		if(PlayerPrefs.GetInt("ANIMALS")== 1)
			{
				OPTIONS_ANIMAL_ON.SetActive(true);
				OPTIONS_ANIMAL_OFF.SetActive(false);
			}
		
		
		
		
		
		
			// The same three-way indicator logic is repeated every frame on the second options
			// page. Running it here makes the indicators right even before that page is opened.
			Player_sound_volume = PlayerPrefs.GetInt("SOUND_VOLUME");
			if(PlayerPrefs.GetInt("SOUND_VOLUME")== 0)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(true);
					OPTIONS_SOUND_VOLUME_MED.SetActive(false);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
				}
			if(PlayerPrefs.GetInt("SOUND_VOLUME")== 1)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
					OPTIONS_SOUND_VOLUME_MED.SetActive(true);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
				}
			if(PlayerPrefs.GetInt("SOUND_VOLUME")== 2)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
					OPTIONS_SOUND_VOLUME_MED.SetActive(false);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(true);
				}
		
		
				Player_radio = PlayerPrefs.GetInt("SOUND_RADIO");
				if(PlayerPrefs.GetInt("SOUND_RADIO")== 0)
					{
						OPTIONS_RADIO_OFF.SetActive(true);
						OPTIONS_RADIO_ON.SetActive(false);
					}
				if(PlayerPrefs.GetInt("SOUND_RADIO")== 1)
					{
						OPTIONS_RADIO_ON.SetActive(true);
						OPTIONS_RADIO_OFF.SetActive(false);
					}
		
				
                  // Cleared so that RAND_PARKING is not redrawn at launch unless parking is picked
                  // again on the area screen.
                  PARKOVKA_MODE.PARKOVKA_MODES = 0;	

				FREERIDE_MODE = 0;

				SEARCH_MODE = 0;
				
				
				LOADING = 0;
				
				// Keeps the device screen from dimming or locking while the menu sits idle.
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	
	void Update()
	{
		// Runs while the location screen is open. It handles the two purchase dialogs first, then
		// hides the main menu and shows the location screen again this frame, and finally checks
		// the location and back clicks.
		if(LOCATION_SELECT == 1)
		{
	
				// Handling the open dialog comes before the check for a click on the lock, so a
				// dialog opened by a lock click starts reacting to clicks from the next frame on.
				if(SYBERIA_STATUS == 1)
				{
					if(SHOW_BUY_WINDOW == 1)
					{
						// Prices: Syberia costs 5000 and needs more than 4999; below that the
						// button is grey.
						if (PlayerPrefs.GetInt("MONEY") > 4999)
						{
							BUY1_YES.GetComponent<Renderer>().material.color = Color.white;
						}
						if (PlayerPrefs.GetInt("MONEY") < 5000)
						{
							BUY1_YES.GetComponent<Renderer>().material.color = Color.gray;
						}
						// Shown again every frame while SHOW_BUY_WINDOW is 1. The YES and NO
						// branches are the only code that clears the flag.
						SHOW_SYBERIA_BUY.SetActive(true);
						if(Input.GetMouseButtonUp(0))
						{
							Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							// The purchase needs a hit on BUY1_YES and enough money at the moment
							// of the click. Example: with 4999 the button is grey and the click is
							// ignored; with 5200 the purchase goes through and leaves 200.
							if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == BUY1_YES && PlayerPrefs.GetInt("MONEY") > 4999)
							{
								SHOW_BUY_WINDOW = 0;
								SHOW_SYBERIA_BUY.SetActive(false);
								AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
								// Sets the field and the key together. The field makes the
								// unlocked branch below hide the lock in this same frame, and the
								// key keeps Syberia open on later launches and passes the
								// PlayerPrefs check on LOCATION_SYBERIA.
								SYBERIA_STATUS = 0;
								SYBERIA_LOCK.SetActive(false);
								PlayerPrefs.SetInt("SYBERIA", 0);
								PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 5000);
						
							}
						}
						if(Input.GetMouseButtonUp(0))
						{
							Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == BUY1_NO)
							{
								AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
								SHOW_BUY_WINDOW = 0;
								SHOW_SYBERIA_BUY.SetActive(false);
							}
						}
					}
					
					// A lock click only opens the dialog. Because SHOW_BUY_WINDOW becomes 1, the
					// location picks further down ignore this same click.
					if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == SYBERIA_LOCK)
						{
							SHOW_BUY_WINDOW = 1;
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						}
					}
					
					// Shown again every frame while the location is locked, even after the
					// purchase branch above has hidden it in this same frame.
					SYBERIA_LOCK.SetActive(true);
				}
		
				// Same flow as Syberia, with SHOW_BUY_WINDOW2, the BUY2 buttons and a price of
				// 10000.
				if(KAMJATKA_STATUS == 1)
				{
					if(SHOW_BUY_WINDOW2 == 1)
					{
						// Kamchatka costs 10000 and needs more than 9999. The colour rule is the
						// same as for Syberia.
						if (PlayerPrefs.GetInt("MONEY") > 9999)
						{
							BUY2_YES.GetComponent<Renderer>().material.color = Color.white;
						}
						if (PlayerPrefs.GetInt("MONEY") < 10000)
						{
							BUY2_YES.GetComponent<Renderer>().material.color = Color.gray;
						}
						KAMJATKA_BUY.SetActive(true);
						if(Input.GetMouseButtonUp(0))
						{
							Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							// Example: with 12000 the purchase sets KAMCHATKA to 0 and leaves
							// 2000; with 9999 the button stays grey and the click does nothing.
							if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == BUY2_YES && PlayerPrefs.GetInt("MONEY") > 9999)
							{
								SHOW_BUY_WINDOW2 = 0;
								KAMJATKA_BUY.SetActive(false);
								AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
								KAMJATKA_STATUS = 0;
								KAMJATKA_LOCK.SetActive(false);
								PlayerPrefs.SetInt("KAMCHATKA", 0);
								PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 10000);
						
							}
						}
						if(Input.GetMouseButtonUp(0))
						{
							Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
							if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == BUY2_NO)
							{
								AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
								SHOW_BUY_WINDOW2 = 0;
								KAMJATKA_BUY.SetActive(false);
							}
						}
					}
					
					if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == KAMJATKA_LOCK)
						{
							SHOW_BUY_WINDOW2 = 1;
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						}
					}
					
					
					
					if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == SYBERIA_LOCK)
						{
							SHOW_BUY_WINDOW = 1;
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						}
					}
					KAMJATKA_LOCK.SetActive(true);
				}
				if(KAMJATKA_STATUS == 0)
				{
					KAMJATKA_LOCK.SetActive(false);
				}
		
				// This check runs after the locked branch in the same frame. On the frame of a
				// purchase it cancels the SetActive(true) at the end of that branch, so the lock
				// disappears at once.
				if(SYBERIA_STATUS == 0)
				{
					SYBERIA_LOCK.SetActive(false);
				}
				
				
				// The main menu is hidden again every frame, so anything that shows it while this
				// screen is open is undone before rendering.
				RUS.SetActive(false);
				ENG.SetActive(false);
				
				TO_GARAGE.SetActive(false);
				Start_Game.SetActive(false);
				More.SetActive(false);
				Exit.SetActive(false);
				Options.SetActive(false);
				LOGO.SetActive(false);
				LOCATION_back_button.SetActive(true);
				LOCATION_background.SetActive(true);
				// Ural has no lock check. A pick sets AREA_SELECT, and the area block further down
				// in Update runs in this same frame and shows the mode screen at once.
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == LOCATION_URAL && SHOW_BUY_WINDOW == 0 && SHOW_BUY_WINDOW2 == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						AREA_SELECT = 1;
						LOCATION_background.SetActive(false);
						LOCATION_URAL_SELECT = 1;
						LOCATION_SYBERIA_SELECT = 0;
						LOCATION_KAMCHATKA_SELECT = 0;
						LOCATION_back.SetActive(false);
						LOCATION_SELECT = 0;
						
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Syberia can be picked only when the stored key is 0. The key is read from
					// PlayerPrefs rather than from the field, and both become 0 together when the
					// purchase is made.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == LOCATION_SYBERIA && PlayerPrefs.GetInt("SYBERIA") == 0 && SHOW_BUY_WINDOW == 0 && SHOW_BUY_WINDOW2 == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						AREA_SELECT = 1;
						LOCATION_background.SetActive(false);
						LOCATION_URAL_SELECT = 0;
						LOCATION_SYBERIA_SELECT = 1;
						LOCATION_KAMCHATKA_SELECT = 0;
						LOCATION_back.SetActive(false);
						LOCATION_SELECT = 0;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Kamchatka uses the same rule with the KAMCHATKA key. Each location pick
					// clears the other two location flags, so only one location flag is 1 when the
					// mode screen opens.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == LOCATION_KAMCHATKA && PlayerPrefs.GetInt("KAMCHATKA") == 0 && SHOW_BUY_WINDOW == 0 && SHOW_BUY_WINDOW2 == 0)	
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						AREA_SELECT = 1;
						LOCATION_background.SetActive(false);
						LOCATION_URAL_SELECT = 0;
						LOCATION_SYBERIA_SELECT = 0;
						LOCATION_KAMCHATKA_SELECT = 1;
						LOCATION_back.SetActive(false);
						LOCATION_SELECT = 0;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Back ignores clicks while a dialog is open. It returns so that the main-menu
					// checks at the end of Update do not also act on this click.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == LOCATION_back_button && SHOW_BUY_WINDOW == 0 && SHOW_BUY_WINDOW2 == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						LOCATION_SELECT = 0;
						RUS.SetActive(true);
						ENG.SetActive(true);
						LOCATION_background.SetActive(false);
						TO_GARAGE.SetActive(true);
						Start_Game.SetActive(true);
						More.SetActive(true);
						Exit.SetActive(true);
						Options.SetActive(true);
						LOGO.SetActive(true);
						return;
					}
				}
		}
		
		
		
		
		
		// The flag is set outside this class. While it is 1, the main buttons are hidden every
		// frame and MONEY1 is shown.
		if(ORIENTATION.MONEY_ADD == 1)
		{
			RUS.SetActive(false);
			ENG.SetActive(false);	
			TO_GARAGE.SetActive(false);
			Start_Game.SetActive(false);
			More.SetActive(false);
			Exit.SetActive(false);
			Options.SetActive(false);
			MONEY1.SetActive(true);
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The flag test keeps clicks on MONEY1 from counting when no reward is pending. The
			// return keeps this click away from the main-menu buttons that this branch has just
			// shown again.
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == MONEY1 && ORIENTATION.MONEY_ADD == 1)
			{
				MONEY1.SetActive(false);
				AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
				ORIENTATION.MONEY_ADD = 0;
				RUS.SetActive(true);
				ENG.SetActive(true);
				TO_GARAGE.SetActive(true);
				Start_Game.SetActive(true);
				More.SetActive(true);
				Exit.SetActive(true);
				Options.SetActive(true);
				
				return;
			}
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The click check for this reward comes before its show block. Once the flag is
			// cleared and the method returns, the menu is not hidden again in the same frame.
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == MONEY2 && DOSTAVKA_MODE.MONEY_ADDS == 1)
			{
				MONEY2.SetActive(false);
				DOSTAVKA_MODE.MONEY_ADDS = 0;
				TO_GARAGE.SetActive(true);
				Start_Game.SetActive(true);
				RUS.SetActive(true);
				ENG.SetActive(true);
				More.SetActive(true);
				Exit.SetActive(true);
				Options.SetActive(true);
				AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
				return;
			}
		}
		
		
		if(DOSTAVKA_MODE.MONEY_ADDS == 1)
		{
			TO_GARAGE.SetActive(false);
			RUS.SetActive(false);
			ENG.SetActive(false);	
			Start_Game.SetActive(false);
			More.SetActive(false);
			Exit.SetActive(false);
			Options.SetActive(false);
			MONEY2.SetActive(true);	
		}
		
		
		// PARKOVKA_MODE.MONEY_ADDS has its own panel, MONEY3. The hide and show pattern matches
		// the other two rewards.
		if(PARKOVKA_MODE.MONEY_ADDS == 1)
		{
			TO_GARAGE.SetActive(false);
			RUS.SetActive(false);
			ENG.SetActive(false);
			Start_Game.SetActive(false);
			More.SetActive(false);
			Exit.SetActive(false);
			Options.SetActive(false);
			MONEY3.SetActive(true);
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == MONEY3 && PARKOVKA_MODE.MONEY_ADDS == 1)
			{
				MONEY3.SetActive(false);
				PARKOVKA_MODE.MONEY_ADDS = 0;
				TO_GARAGE.SetActive(true);
				Start_Game.SetActive(true);
				RUS.SetActive(true);
				ENG.SetActive(true);
				More.SetActive(true);
				Exit.SetActive(true);
				Options.SetActive(true);
				AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
				return;
			}
		}
		
		
		//CAREER
		
		
		if(Input.GetMouseButtonUp(0))
		{
			// This check does not depend on any screen flag. Only an active collider can be hit,
			// so it responds only while CAREER_mesh is shown.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == CAREER_mesh)
			{
				AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
				// LOADING is set before the load so that OnGUI covers the screen during the
				// switch. TIP_SKIN is not redrawn here, so the skin comes from its last value, or
				// SOVET7 when it is still 0.
				LOADING = 1;
				Application.LoadLevel("Career");
			}
		}
		
		
		//UI_OPTIONS
		
		
		if(OPTIONS_SELECT == 1)
		{
			// Only while the second page is open: the first page is hidden every frame, and the
			// indicators and arrows for volume, SUTKI, PUL and radio are handled.
			if(OPTIONS_ADVANCE == 1)
			{
				OPTIONS_Background.SetActive(false);
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Returns to the first page. The return stops this click from reaching the
					// arrow checks that follow.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_2_BACK && OPTIONS_ADVANCE == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						OPTIONS_MORE_BACKGROUND.SetActive(false);
						OPTIONS_ADVANCE = 0;			
						OPTIONS_Background.SetActive(true);
						return;
					}
				}
				// The indicators are refreshed from PlayerPrefs every frame, so they match the
				// stored value even when it was changed elsewhere.
				if(PlayerPrefs.GetInt("SOUND_VOLUME") == 0)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(true);
					OPTIONS_SOUND_VOLUME_MED.SetActive(false);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SOUND_VOLUME") == 1)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
					OPTIONS_SOUND_VOLUME_MED.SetActive(true);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SOUND_VOLUME") == 2)
				{
					OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
					OPTIONS_SOUND_VOLUME_MED.SetActive(false);
					OPTIONS_SOUND_VOLUME_HIGH.SetActive(true);
				}
				
				if(PlayerPrefs.GetInt("SUTKI") == 0)
				{
					OPTIONS_SUTKI_VERYLOW.SetActive(true);
					OPTIONS_SUTKI_LOW.SetActive(false);
					OPTIONS_SUTKI_MED.SetActive(false);
					OPTIONS_SUTKI_HIGH.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SUTKI") == 1)
				{
					OPTIONS_SUTKI_VERYLOW.SetActive(false);
					OPTIONS_SUTKI_LOW.SetActive(true);
					OPTIONS_SUTKI_MED.SetActive(false);
					OPTIONS_SUTKI_HIGH.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SUTKI") == 2)
				{
					OPTIONS_SUTKI_VERYLOW.SetActive(false);
					OPTIONS_SUTKI_LOW.SetActive(false);
					OPTIONS_SUTKI_MED.SetActive(true);
					OPTIONS_SUTKI_HIGH.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SUTKI") == 3)
				{
					OPTIONS_SUTKI_VERYLOW.SetActive(false);
					OPTIONS_SUTKI_LOW.SetActive(false);
					OPTIONS_SUTKI_MED.SetActive(false);
					OPTIONS_SUTKI_HIGH.SetActive(true);
				}
				
				
				if(PlayerPrefs.GetInt("PUL") == 0)
				{
					OPTIONS_PUL_OFF.SetActive(true);
					OPTIONS_PUL_ON.SetActive(false);
				}
				if(PlayerPrefs.GetInt("PUL") == 1)
				{
					OPTIONS_PUL_OFF.SetActive(false);
					OPTIONS_PUL_ON.SetActive(true);
				}
				
				
				if(PlayerPrefs.GetInt("SOUND_RADIO") == 0)
				{
					OPTIONS_RADIO_OFF.SetActive(true);
					OPTIONS_RADIO_ON.SetActive(false);
				}
				if(PlayerPrefs.GetInt("SOUND_RADIO") == 1)
				{
					OPTIONS_RADIO_ON.SetActive(true);
					OPTIONS_RADIO_OFF.SetActive(false);
				}
				
				
				
				
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Each step is its own check that reads SOUND_VOLUME again. The return is what
					// stops one click from climbing two steps: starting from 0, a VPRAVO click
					// sets 1 here, and without the return the next check would read 1 and set 2 in
					// the same frame.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SOUND_VOLUME_VPRAVO && PlayerPrefs.GetInt("SOUND_VOLUME") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SOUND_VOLUME", 1);
						Player_sound_volume = 1;
						AudioListener.volume = 0.6f;
						OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
						OPTIONS_SOUND_VOLUME_MED.SetActive(true);
						OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SOUND_VOLUME_VPRAVO && PlayerPrefs.GetInt("SOUND_VOLUME") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SOUND_VOLUME", 2);
						Player_sound_volume = 2;
						AudioListener.volume = 0.7f;
						OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
						OPTIONS_SOUND_VOLUME_MED.SetActive(false);
						OPTIONS_SOUND_VOLUME_HIGH.SetActive(true);
						return;
					}
				}
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SOUND_VOLUME_VLEVO && PlayerPrefs.GetInt("SOUND_VOLUME") == 2)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SOUND_VOLUME", 1);
						Player_sound_volume = 1;
						AudioListener.volume = 0.6f;
						OPTIONS_SOUND_VOLUME_LOW.SetActive(false);
						OPTIONS_SOUND_VOLUME_MED.SetActive(true);
						OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
						return;
					}
				}
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Stepping down to 0 sets the listener volume to 0.3, the same value Start
					// uses for a stored 0.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SOUND_VOLUME_VLEVO && PlayerPrefs.GetInt("SOUND_VOLUME") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SOUND_VOLUME", 0);
						AudioListener.volume = 0.3f;
						OPTIONS_SOUND_VOLUME_LOW.SetActive(true);
						OPTIONS_SOUND_VOLUME_MED.SetActive(false);
						OPTIONS_SOUND_VOLUME_HIGH.SetActive(false);
						return;
					}
				}
				
	
				
				
				
				
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// SUTKI steps through 0 to 3 one value per click, with a return after each
					// step. VPRAVO at 3 and VLEVO at 0 match no check and change nothing.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VPRAVO && PlayerPrefs.GetInt("SUTKI") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 1);
						player_SUTKI = 1;
						OPTIONS_SUTKI_VERYLOW.SetActive(false);
						OPTIONS_SUTKI_LOW.SetActive(true);
						OPTIONS_SUTKI_MED.SetActive(false);
						OPTIONS_SUTKI_HIGH.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VPRAVO && PlayerPrefs.GetInt("SUTKI") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 2);
						player_SUTKI = 2;
						OPTIONS_SUTKI_VERYLOW.SetActive(false);
						OPTIONS_SUTKI_LOW.SetActive(false);
						OPTIONS_SUTKI_MED.SetActive(true);
						OPTIONS_SUTKI_HIGH.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VPRAVO && PlayerPrefs.GetInt("SUTKI") == 2)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 3);
						player_SUTKI = 3;
						OPTIONS_SUTKI_VERYLOW.SetActive(false);
						OPTIONS_SUTKI_LOW.SetActive(false);
						OPTIONS_SUTKI_MED.SetActive(false);
						OPTIONS_SUTKI_HIGH.SetActive(true);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VLEVO && PlayerPrefs.GetInt("SUTKI") == 3)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 2);
						player_SUTKI = 2;
						OPTIONS_SUTKI_VERYLOW.SetActive(false);
						OPTIONS_SUTKI_LOW.SetActive(false);
						OPTIONS_SUTKI_MED.SetActive(true);
						OPTIONS_SUTKI_HIGH.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VLEVO && PlayerPrefs.GetInt("SUTKI") == 2)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 1);
						player_SUTKI = 1;
						OPTIONS_SUTKI_VERYLOW.SetActive(false);
						OPTIONS_SUTKI_LOW.SetActive(true);
						OPTIONS_SUTKI_MED.SetActive(false);
						OPTIONS_SUTKI_HIGH.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_SUTKI_VLEVO && PlayerPrefs.GetInt("SUTKI") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SUTKI", 0);
						player_SUTKI = 0;
						OPTIONS_SUTKI_VERYLOW.SetActive(true);
						OPTIONS_SUTKI_LOW.SetActive(false);
						OPTIONS_SUTKI_MED.SetActive(false);
						OPTIONS_SUTKI_HIGH.SetActive(false);
						return;
					}
				}
				
				
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Both PUL checks share one ray. The return after switching on keeps the
					// second check from reading the new value of 1 and switching it straight back
					// off.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_PUL_VPRAVO && PlayerPrefs.GetInt("PUL") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("PUL", 1);
						Player_PUL = 1;
						OPTIONS_PUL_ON.SetActive(true);
						OPTIONS_PUL_OFF.SetActive(false);
						return;
					}
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_PUL_VLEVO && PlayerPrefs.GetInt("PUL") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						Player_PUL = 0;
						PlayerPrefs.SetInt("PUL", 0);
						OPTIONS_PUL_ON.SetActive(false);
						OPTIONS_PUL_OFF.SetActive(true);
						return;
					}
				}
				
				
				
				
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Animals follow the same two-check toggle on the key "ANIMALS", with a return
					// after each change.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_ANIMAL_VPRAVO && PlayerPrefs.GetInt("ANIMALS") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("ANIMALS", 1);
						player_animal = 1;
						OPTIONS_ANIMAL_ON.SetActive(true);
						OPTIONS_ANIMAL_OFF.SetActive(false);
						return;
					}
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_ANIMAL_VLEVO && PlayerPrefs.GetInt("ANIMALS") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						player_animal = 0;
						PlayerPrefs.SetInt("ANIMALS", 0);
						OPTIONS_ANIMAL_ON.SetActive(false);
						OPTIONS_ANIMAL_OFF.SetActive(true);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Radio follows the same toggle on the key "SOUND_RADIO".
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_RADIO_VPRAVO && PlayerPrefs.GetInt("SOUND_RADIO") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("SOUND_RADIO", 1);
						Player_radio = 1;
						OPTIONS_RADIO_ON.SetActive(true);
						OPTIONS_RADIO_OFF.SetActive(false);
						return;
					}
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_RADIO_VLEVO && PlayerPrefs.GetInt("SOUND_RADIO") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						Player_radio = 0;
						PlayerPrefs.SetInt("SOUND_RADIO", 0);
						OPTIONS_RADIO_ON.SetActive(false);
						OPTIONS_RADIO_OFF.SetActive(true);
						return;
					}
				}
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// These checks run on both pages. The OPTIONS_ADVANCE == 0 test makes OPTIONS_MORE
				// work only from the first page, and it returns so that the switch takes full
				// effect on the next frame.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_MORE && OPTIONS_ADVANCE == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					OPTIONS_MORE_BACKGROUND.SetActive(true);
					OPTIONS_ADVANCE = 1;
					OPTIONS_Background.SetActive(false);
					return;
				}
			}
			
			
			
			
			// The blur, glow and colour-effect indicators are refreshed from PlayerPrefs every
			// frame on either page. The raycast checks further down can hit them only while their
			// page is active.
			if(PlayerPrefs.GetInt("BLUR") == 0)
			{
				OPTIONS_BLUR_OFF.SetActive(true);
				OPTIONS_BLUR_ON.SetActive(false);
			}
			if(PlayerPrefs.GetInt("BLUR") == 1)
			{
				OPTIONS_BLUR_ON.SetActive(true);
				OPTIONS_BLUR_OFF.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("GLOW") == 0)
			{
				OPTIONS_GLOW_OFF.SetActive(true);
				OPTIONS_GLOW_ON.SetActive(false);
			}
			if(PlayerPrefs.GetInt("GLOW") == 1)
			{
				OPTIONS_GLOW_ON.SetActive(true);
				OPTIONS_GLOW_OFF.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("COLORFX") == 0)
			{
				OPTIONS_COLORFX_OFF.SetActive(true);
				OPTIONS_COLORFX_ON.SetActive(false);
			}
			if(PlayerPrefs.GetInt("COLORFX") == 1)
			{
				OPTIONS_COLORFX_ON.SetActive(true);
				OPTIONS_COLORFX_OFF.SetActive(false);
			}
			
			
			
			
			
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Colour effects use the two-check toggle on "COLORFX". The return keeps one click
				// from switching the value on and straight back off.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_COLORFX_VPRAVO && PlayerPrefs.GetInt("COLORFX") == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					PlayerPrefs.SetInt("COLORFX", 1);
					Player_colorfx = 1;
					OPTIONS_COLORFX_ON.SetActive(true);
					OPTIONS_COLORFX_OFF.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_COLORFX_VLEVO && PlayerPrefs.GetInt("COLORFX") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_colorfx = 0;
					PlayerPrefs.SetInt("COLORFX", 0);
					OPTIONS_COLORFX_ON.SetActive(false);
					OPTIONS_COLORFX_OFF.SetActive(true);
					return;
				}
			}
			
			
			
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Glow uses the same toggle on "GLOW". Its default of 1 comes from the marker
				// blocks in Start.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_GLOW_VPRAVO && PlayerPrefs.GetInt("GLOW") == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					PlayerPrefs.SetInt("GLOW", 1);
					Player_glow = 1;
					OPTIONS_GLOW_ON.SetActive(true);
					OPTIONS_GLOW_OFF.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_GLOW_VLEVO && PlayerPrefs.GetInt("GLOW") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_glow = 0;
					PlayerPrefs.SetInt("GLOW", 0);
					OPTIONS_GLOW_ON.SetActive(false);
					OPTIONS_GLOW_OFF.SetActive(true);
					return;
				}
			}
			
			
			
			
			// The particle indicators are refreshed every frame in the same way as blur and glow.
			if(PlayerPrefs.GetInt("PARTICLES") == 0)
			{
				OPTIONS_PA_OFF.SetActive(true);
				OPTIONS_PA_ON.SetActive(false);
			}
			if(PlayerPrefs.GetInt("PARTICLES") == 1)
			{
				OPTIONS_PA_ON.SetActive(true);
				OPTIONS_PA_OFF.SetActive(false);
			}
			
			
			
			if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Blur and particles each use the two-check toggle, with a return after each
					// change, on "BLUR" and "PARTICLES".
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_BLUR_VPRAVO && PlayerPrefs.GetInt("BLUR") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("BLUR", 1);
						Player_blur = 1;
						OPTIONS_BLUR_ON.SetActive(true);
						OPTIONS_BLUR_OFF.SetActive(false);
						return;
					}
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_BLUR_VLEVO && PlayerPrefs.GetInt("BLUR") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						Player_blur = 0;
						PlayerPrefs.SetInt("BLUR", 0);
						OPTIONS_BLUR_ON.SetActive(false);
						OPTIONS_BLUR_OFF.SetActive(true);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_PA_VPRAVO && PlayerPrefs.GetInt("PARTICLES") == 0)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						PlayerPrefs.SetInt("PARTICLES", 1);
						Player_part = 1;
						OPTIONS_PA_ON.SetActive(true);
						OPTIONS_PA_OFF.SetActive(false);
						return;
					}
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_PA_VLEVO && PlayerPrefs.GetInt("PARTICLES") == 1)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						Player_part = 0;
						PlayerPrefs.SetInt("PARTICLES", 0);
						OPTIONS_PA_ON.SetActive(false);
						OPTIONS_PA_OFF.SetActive(true);
						return;
					}
				}
			
			
			
			// The view indicators follow the Player_view field, while the arrow checks below test
			// the "VIEW" key. Each step writes both, so the two stay equal.
			if(Player_view == 0)
			{
				OPTIONS_VIEW_LOW.SetActive(true);
				OPTIONS_VIEW_MED.SetActive(false);
				OPTIONS_VIEW_HIGH.SetActive(false);
			}
			if(Player_view == 1)
			{
				OPTIONS_VIEW_LOW.SetActive(false);
				OPTIONS_VIEW_MED.SetActive(true);
				OPTIONS_VIEW_HIGH.SetActive(false);
			}
			if(Player_view == 2)
			{
				OPTIONS_VIEW_LOW.SetActive(false);
				OPTIONS_VIEW_MED.SetActive(false);
				OPTIONS_VIEW_HIGH.SetActive(true);
			}
			
			
			
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// View steps through 0 to 2. For the middle value, VPRAVO goes to 2 and VLEVO goes
				// to 0, and the return after each step stops a second step in the same frame.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_VIEW_VPRAVO && PlayerPrefs.GetInt("VIEW") == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					PlayerPrefs.SetInt("VIEW", 1);
					Player_view = 1;
					OPTIONS_VIEW_LOW.SetActive(false);
					OPTIONS_VIEW_MED.SetActive(true);
					OPTIONS_VIEW_HIGH.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_VIEW_VPRAVO && PlayerPrefs.GetInt("VIEW") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_view = 2;
					PlayerPrefs.SetInt("VIEW", 2);
					OPTIONS_VIEW_LOW.SetActive(false);
					OPTIONS_VIEW_MED.SetActive(false);
					OPTIONS_VIEW_HIGH.SetActive(true);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_VIEW_VLEVO && PlayerPrefs.GetInt("VIEW") == 2)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_view = 1;
					PlayerPrefs.SetInt("VIEW", 1);
					OPTIONS_VIEW_LOW.SetActive(false);
					OPTIONS_VIEW_MED.SetActive(true);
					OPTIONS_VIEW_HIGH.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_VIEW_VLEVO && PlayerPrefs.GetInt("VIEW") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_view = 0;
					PlayerPrefs.SetInt("VIEW", 0);
					OPTIONS_VIEW_LOW.SetActive(true);
					OPTIONS_VIEW_MED.SetActive(false);
					OPTIONS_VIEW_HIGH.SetActive(false);
					return;
				}
			}
			
			
			
			
			// The quality indicators and arrows follow the Player_graphics field, which Start
			// loads from "GRAPHICS".
			if(Player_graphics == 0)
			{
				OPTIONS_QUALITY_LOW.SetActive(true);
				OPTIONS_QUALITY_GOOD.SetActive(false);
				OPTIONS_QUALITY_HIGH.SetActive(false);
			}
			if(Player_graphics == 1)
			{
				OPTIONS_QUALITY_LOW.SetActive(false);
				OPTIONS_QUALITY_GOOD.SetActive(true);
				OPTIONS_QUALITY_HIGH.SetActive(false);
			}
			if(Player_graphics == 2)
			{
				OPTIONS_QUALITY_LOW.SetActive(false);
				OPTIONS_QUALITY_GOOD.SetActive(false);
				OPTIONS_QUALITY_HIGH.SetActive(true);
			}
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// These steps change only the stored value and the indicators. QualitySettings
				// changes when options are closed through OPTIONS_back.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_QUALITY_VPRAVO && Player_graphics == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					PlayerPrefs.SetInt("GRAPHICS", 1);
					Player_graphics = 1;
					OPTIONS_QUALITY_LOW.SetActive(false);
					OPTIONS_QUALITY_GOOD.SetActive(true);
					OPTIONS_QUALITY_HIGH.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_QUALITY_VPRAVO && Player_graphics == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_graphics = 2;
					PlayerPrefs.SetInt("GRAPHICS", 2);
					OPTIONS_QUALITY_LOW.SetActive(false);
					OPTIONS_QUALITY_GOOD.SetActive(false);
					OPTIONS_QUALITY_HIGH.SetActive(true);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_QUALITY_VLEVO && Player_graphics == 2)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_graphics = 1;
					PlayerPrefs.SetInt("GRAPHICS", 1);
					OPTIONS_QUALITY_LOW.SetActive(false);
					OPTIONS_QUALITY_GOOD.SetActive(true);
					OPTIONS_QUALITY_HIGH.SetActive(false);
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_QUALITY_VLEVO && Player_graphics == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_graphics = 0;
					PlayerPrefs.SetInt("GRAPHICS", 0);
					OPTIONS_QUALITY_LOW.SetActive(true);
					OPTIONS_QUALITY_GOOD.SetActive(false);
					OPTIONS_QUALITY_HIGH.SetActive(false);
					return;
				}
			}
			
		
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// The step from 1 to 2 is checked in a block before the step from 0 to 1. A value
				// raised by the later block cannot be seen by the earlier one in the same frame,
				// and each step also returns.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_CONTROL_VPRAVO  && PlayerPrefs.GetInt("CONTROLS") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_Controlss = 2;
					OPTIONS_CONTROL_ACC.SetActive(true);
					OPTIONS_CONTROL_WHEEL.SetActive(false);
					OPTIONS_CONTROL_ARROWS.SetActive(false);
					PlayerPrefs.SetInt("CONTROLS", 2);
					Player_Controlss = PlayerPrefs.GetInt("CONTROLS");
					return;
				}
			}
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_CONTROL_VPRAVO  && PlayerPrefs.GetInt("CONTROLS") == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_Controlss = 1;
					OPTIONS_CONTROL_ACC.SetActive(false);
					OPTIONS_CONTROL_WHEEL.SetActive(false);
					OPTIONS_CONTROL_ARROWS.SetActive(true);
					PlayerPrefs.SetInt("CONTROLS", 1);
					Player_Controlss = PlayerPrefs.GetInt("CONTROLS");
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_CONTROL_VLEVO  && PlayerPrefs.GetInt("CONTROLS") == 1)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_Controlss = 0;
					PlayerPrefs.SetInt("CONTROLS", 0);
					OPTIONS_CONTROL_ACC.SetActive(false);
					OPTIONS_CONTROL_WHEEL.SetActive(true);
					OPTIONS_CONTROL_ARROWS.SetActive(false);
					Player_Controlss = PlayerPrefs.GetInt("CONTROLS");
					return;
				}
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_CONTROL_VLEVO  && PlayerPrefs.GetInt("CONTROLS") == 2)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Player_Controlss = 1;
					OPTIONS_CONTROL_ACC.SetActive(false);
					OPTIONS_CONTROL_WHEEL.SetActive(false);
					OPTIONS_CONTROL_ARROWS.SetActive(true);
					PlayerPrefs.SetInt("CONTROLS", 1);
					Player_Controlss = PlayerPrefs.GetInt("CONTROLS");
					return;
				}
			}		
			
			
			
			if(Input.GetMouseButtonUp(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Closing options requires the first page (OPTIONS_ADVANCE 0). It shows the main
				// menu again, hides the options panels and applies the chosen quality level.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == OPTIONS_back  && OPTIONS_ADVANCE == 0)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Start_Game.SetActive(true);
					RUS.SetActive(true);
					ENG.SetActive(true);
					More.SetActive(true);
					
					TO_GARAGE.SetActive(true);
					Exit.SetActive(true);
					Options.SetActive(true);
					LOGO.SetActive(true);
					
					AREA_Background.SetActive(false);
					OPTIONS_Background.SetActive(false);
					OPTIONS_back.SetActive(false);
					OPTIONS_SELECT = 0;
					// Example: Player_graphics 2 selects QualityLevel.Beautiful, and 0 selects
					// Fast. Values outside 0 to 2 leave the current level unchanged.
					if(Player_graphics == 0)
					{
						QualitySettings.currentLevel = QualityLevel.Fast;
					}
					if(Player_graphics == 1)
					{
						QualitySettings.currentLevel = QualityLevel.Good;
					}
					if(Player_graphics == 2)
					{
						QualitySettings.currentLevel = QualityLevel.Beautiful;
					}
					return;
				}
			}	
			
			// These lines run every frame while options are open: they hide the main menu, and
			// they show the first page only while the second page is not open.
			TO_GARAGE.SetActive(false);
			if(OPTIONS_ADVANCE == 0)
			{
				OPTIONS_Background.SetActive(true);
			}
			OPTIONS_back.SetActive(true);
			Start_Game.SetActive(false);
			RUS.SetActive(false);
			ENG.SetActive(false);
			More.SetActive(false);
			Exit.SetActive(false);
			LOGO.SetActive(false);
			Options.SetActive(false);
		}
		
		
		//*****WEATHER_CHOOSE*******
		
		if(WEATHER_SELECT == 1)
				{
					// Syberia offers snow and the other two locations offer rain. The sunny and
					// fog buttons are not switched here.
					if(LOCATION_URAL_SELECT == 1)
					{
						WEATHER_SNOW.SetActive(false);
						WEATHER_RAIN.SetActive(true);
					}
					if(LOCATION_SYBERIA_SELECT == 1)
					{
						WEATHER_SNOW.SetActive(true);
						WEATHER_RAIN.SetActive(false);
					}
					if(LOCATION_KAMCHATKA_SELECT == 1)
					{
						WEATHER_SNOW.SetActive(false);
						WEATHER_RAIN.SetActive(true);
					}
				WEATHER_back.SetActive(true);
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Sunny and fog work for every location: each marks its weather, draws a tip
					// skin, then loads the scene that matches the location flag set on the
					// location screen.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == WEATHER_SUNNY)
					{
						AudioSource.PlayClipAtPoint(engine_sound, new Vector3(0, 1f, -10));
						WEATHER_SUNNY_SELECT = 1;
							TIP_SKIN = Random.Range (1,11);
							if(LOCATION_SYBERIA_SELECT == 1)
							{
								LOADING = 1;
								// The parking spot index is 1 to 5, because the integer upper
								// bound is exclusive. It is drawn only in parking mode.
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_SNOW");
							}		
							if(LOCATION_URAL_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME");
							}
							if(LOCATION_KAMCHATKA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_KAM");
							}
							// Returns even when no location flag is 1. In that case nothing loads
							// and the weather screen stays open.
							return;
					}
				}
				
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == WEATHER_FOG)
					{
						AudioSource.PlayClipAtPoint(engine_sound, new Vector3(0, 1f, -10));
						WEATHER_FOG_SELECT = 1;
							TIP_SKIN = Random.Range (1,11);
							if(LOCATION_SYBERIA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_SNOW");
							}		
							if(LOCATION_URAL_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME");
							}
							if(LOCATION_KAMCHATKA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_KAM");
							}
							return;
					}
				}
				
				// Snow is checked only for Syberia, which matches the only location where the snow
				// button is shown.
				if(LOCATION_SYBERIA_SELECT == 1)
				{
					if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == WEATHER_SNOW)
						{
							AudioSource.PlayClipAtPoint(engine_sound, new Vector3(0, 1f, -10));
							WEATHER_SNOW_SELECT = 1;
							TIP_SKIN = Random.Range (1,11);
							LOADING = 1;
							if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
							{
								RAND_PARKING = Random.Range (1, 6);
							}
							Application.LoadLevel("GAME_SNOW");
							return;
						}
					}
				}
					
				// Rain is checked only for Ural and Kamchatka, and each loads its own scene.
				if(LOCATION_URAL_SELECT == 1 || LOCATION_KAMCHATKA_SELECT == 1)
				{
					if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == WEATHER_RAIN)
						{
							AudioSource.PlayClipAtPoint(engine_sound, new Vector3(0, 1f, -10));
							WEATHER_RAIN_SELECT = 1;
							TIP_SKIN = Random.Range (1,11);
							if(LOCATION_URAL_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
									RAND_PARKING = Random.Range (1, 6);
								Application.LoadLevel("GAME");
							}
							if(LOCATION_KAMCHATKA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_KAM");
							}
								return;
						}
					}	
				}
				if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						// Back goes to the time screen. There is no return, so the time block
						// below runs in the same frame and shows TIME_back again.
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == WEATHER_back_button)
						{
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
							WEATHER_back.SetActive(false);
							WEATHER_SELECT = 0;
							TIME_SELECT = 1;
							TIME_back.SetActive(true);
						}
					}
		}
		if(TIME_SELECT == 1)
		{
			TIME_back.SetActive(true);
			
			
			if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						// Real time skips the weather screen and loads the scene for the location
						// at once. The weather flags stay at 0, as Start left them.
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == TIME_REALITME)
						{
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
							WEATHER_SELECT = 1;
							TIME_NIGHT_SELECT = 0;
							TIME_DAY_SELECT = 0;
							TIME_REALITME_SELECT = 1;
							TIME_SELECT = 0;
							TIME_back.SetActive(false);
							AudioSource.PlayClipAtPoint(engine_sound, new Vector3(0, 1f, -10));
							LOADING = 1; 
							TIP_SKIN = Random.Range (1,11);
							if(LOCATION_SYBERIA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_SNOW");
							}		
							if(LOCATION_URAL_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME");
							}
							if(LOCATION_KAMCHATKA_SELECT == 1)
							{
								LOADING = 1;
								if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
								{
									RAND_PARKING = Random.Range (1, 6);
								}
								Application.LoadLevel("GAME_KAM");
							}
						}
					}
			
			if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						// Night and day do not load anything. They record the choice and move on
						// to the weather screen, where the scene is launched.
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == TIME_NIGHT)
						{
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
							WEATHER_SELECT = 1;
							TIME_NIGHT_SELECT = 1;
							TIME_DAY_SELECT = 0;
							TIME_REALITME_SELECT = 0;
							TIME_SELECT = 0;
							TIME_REALITME_SELECT = 0;
							TIME_back.SetActive(false);
							WEATHER_back.SetActive(true);
						}
					}
				if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == TIME_DAY)
						{
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
							WEATHER_SELECT = 1;
							TIME_DAY_SELECT = 1;
							TIME_NIGHT_SELECT = 0;
							TIME_SELECT = 0;
							TIME_back.SetActive(false);
							WEATHER_back.SetActive(true);
						}
					}
				if(Input.GetMouseButtonUp(0))
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						// Back from the time screen returns to the main menu rather than to the
						// mode screen. The location and mode flags remain set until the next pick.
						if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == TIME_back_button)
						{
							AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
							Start_Game.SetActive(true);
							TO_GARAGE.SetActive(true);
							RUS.SetActive(true);
							ENG.SetActive(true);
							More.SetActive(true);
							Exit.SetActive(true);
							Options.SetActive(true);
							LOGO.SetActive(true);
							TIME_back.SetActive(false);
							TIME_SELECT = 0;
							return;
						}
					}
		}
				
		
		//************************ВЫБОР РЕЖИМА ИГРЫ***********************************
		
		
		if(AREA_SELECT == 1)
		{
			if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Parking and delivery each set their own PARKOVKA_MODE or DOSTAVKA_MODE flag,
					// clear the other mode flags, and move on to the time screen.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == PARKING_mesh)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
						PARKOVKA_MODE.PARKOVKA_MODES = 1;
						FREERIDE_MODE = 0;
						dostavka_MODE = 0;
						SEARCH_MODE = 0;
						ORIENT_MODE = 0;
						AREA_Background.SetActive(false);
						TIME_SELECT = 1;
						AREA_SELECT = 0;
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == dostavka_MESH)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						DOSTAVKA_MODE.DOSTAVKA_MODES = 1;
						PARKOVKA_MODE.PARKOVKA_MODES = 0;
						FREERIDE_MODE = 0;
						dostavka_MODE = 0;
						SEARCH_MODE = 0;
						ORIENT_MODE = 0;
						AREA_Background.SetActive(false);
						TIME_SELECT = 1;
						AREA_SELECT = 0;
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Opens the first page again. Only freeride, search and orient are shown
					// there.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == MORE_AREA_BACk)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						FREERIDE_MODE = 1;
						AREA_back.SetActive(true);
						MORE_AREA_BACk.SetActive(false);
						MORE_AREA.SetActive(true);
						FREERIDE.SetActive(true);
						SEARCH.SetActive(true);
						ORIENT.SetActive(true);
						dostavka.SetActive(false);
						CAREER.SetActive(false);
						PARKING.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Opens the second page. CAREER is shown only when Ural is the chosen
					// location, while delivery and parking are shown for every location.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == MORE_AREA)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						dostavka.SetActive(true);
						PARKING.SetActive(true);
						if(LOCATION_URAL_SELECT == 1)
						{
							CAREER.SetActive(true);
						}
						AREA_back.SetActive(false);
						MORE_AREA_BACk.SetActive(true);
						MORE_AREA.SetActive(false);
						FREERIDE.SetActive(false);
						SEARCH.SetActive(false);
						ORIENT.SetActive(false);
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Freeride, search and orient each set their own flag to 1 and the other mode
					// flags to 0, then open the time screen.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == FREERIDE)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						FREERIDE_MODE = 1;
						SEARCH_MODE = 0;
						PARKOVKA_MODE.PARKOVKA_MODES = 0;
						DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
						ORIENT_MODE = 0;
						TIME_SELECT = 1;
						AREA_Background.SetActive(false);
						AREA_SELECT = 0;
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == SEARCH)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						FREERIDE_MODE = 0;
						SEARCH_MODE = 1;
						PARKOVKA_MODE.PARKOVKA_MODES = 0;
						DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
						ORIENT_MODE = 0;
						AREA_SELECT = 0;
						AREA_Background.SetActive(false);
						TIME_SELECT = 1;
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == ORIENT)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						FREERIDE_MODE = 0;
						SEARCH_MODE = 0;
						PARKOVKA_MODE.PARKOVKA_MODES = 0;
						DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
						ORIENT_MODE = 1;
						AREA_Background.SetActive(false);
						TIME_SELECT = 1;
						AREA_SELECT = 0;
						return;
					}
				}
				if(Input.GetMouseButtonUp(0))
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					// Back and Escape both restore the main menu and clear AREA_SELECT.
					// Input.GetKey is true on every frame the key is held, and the first such
					// frame leaves this screen.
					if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == AREA_back)
					{
						AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
						RUS.SetActive(true);
						ENG.SetActive(true);
						Start_Game.SetActive(true);
						TO_GARAGE.SetActive(true);
						More.SetActive(true);
						Exit.SetActive(true);
						Options.SetActive(true);
						LOGO.SetActive(true);
						AREA_Background.SetActive(false);
						AREA_SELECT = 0;
						return;
					}
				}
			
			if(Input.GetKey (KeyCode.Escape))
				{
					RUS.SetActive(true);
					ENG.SetActive(true);
					TO_GARAGE.SetActive(true);
					Start_Game.SetActive(true);
					More.SetActive(true);
					Exit.SetActive(true);
					Options.SetActive(true);
					LOGO.SetActive(true);
					AREA_Background.SetActive(false);
					AREA_SELECT = 0;
					return;
				}
	
			// Reached only when no click in this block returned. The main menu is hidden and the
			// area screen shown every frame until one of the exits above runs.
			RUS.SetActive(false);
			ENG.SetActive(false);
			TO_GARAGE.SetActive(false);
			AREA_Background.SetActive(true);
			Start_Game.SetActive(false);
			More.SetActive(false);
			Exit.SetActive(false);
			LOGO.SetActive(false);
			Options.SetActive(false);
		}
		
		
		
		
		
		// The main-menu buttons respond only when the mode screen is closed and no orientation or
		// delivery reward panel is pending. Options also requires nothing else; its block near the
		// top of Update takes over from the next frame.
		if(Input.GetMouseButtonUp(0) && AREA_SELECT == 0 && !(ORIENTATION.MONEY_ADD == 1) && !(DOSTAVKA_MODE.MONEY_ADDS == 1))
		{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == Options)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					OPTIONS_SELECT = 1;
				}
		}
		
		
		
		if(Input.GetMouseButtonUp(0) && AREA_SELECT == 0 && !(ORIENTATION.MONEY_ADD == 1) && !(DOSTAVKA_MODE.MONEY_ADDS == 1))
		{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Opens an external store page through Application.OpenURL.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == More)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplestudio.drivinggame");
				}
		}
		
		if(Input.GetMouseButtonUp(0) && AREA_SELECT == 0 && OPTIONS_SELECT == 0 && !(ORIENTATION.MONEY_ADD == 1) && !(DOSTAVKA_MODE.MONEY_ADDS == 1))
		{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Exit and the garage button also require the options screen to be closed.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == Exit)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					Application.Quit();
				}
		}
		
		
		
		if(Input.GetMouseButtonUp(0) && AREA_SELECT == 0 && OPTIONS_SELECT == 0 && !(ORIENTATION.MONEY_ADD == 1) && !(DOSTAVKA_MODE.MONEY_ADDS == 1))
		{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// LOADING is set so that the loading box covers the switch to the Garage scene.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == TO_GARAGE)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					LOADING = 1;
					Application.LoadLevel("Garage");
				}
		}
		
		
		
		if(Input.GetMouseButtonUp(0) && AREA_SELECT == 0 && !(ORIENTATION.MONEY_ADD == 1) && !(DOSTAVKA_MODE.MONEY_ADDS == 1))
		{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				// Sets LOCATION_SELECT, and the location screen opens on the next frame. This
				// block does not require OPTIONS_SELECT to be 0, but Start_Game is inactive while
				// options are open and cannot be hit.
				if(Physics.Raycast(ray, out hit) && hit.collider.gameObject == Start_Game)
				{
					AudioSource.PlayClipAtPoint(Click, new Vector3(0, 1f, -10));
					LOCATION_SELECT = 1;
				}
		}		
	}
}
