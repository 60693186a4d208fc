/*
 * Runs the career-ladder screen. Each frame, left-button releases are cast as rays into the scene
 * to hit buttons. One button toggles a career panel and another toggles a help panel. While the
 * career panel is open, it shows only the race card that matches the saved CARRER progress value.
 * The saved MONEY and CAR* values decide whether the start button is usable, kept in HOW_MONEY.
 * Clicking start takes the race fee, sets the static CARRER_MODE and CARRER_RACE and raises
 * LOADING, and OnGUI then covers the screen and loads the GAME scene.
 */
using UnityEngine;

public class Career : MonoBehaviour
{
   /// <summary>
   /// Clicking this object plays the click sound and loads the Menu scene straight away, with no
   /// check of the panel flags.
   /// </summary>
   public  GameObject BACk_to_menuy;
	
	public AudioClip Click;
	
    public AudioClip ENGINE;
	
	/// <summary>
	/// RACE1 to RACE18 match saved CARRER values 0 to 17, so RACE(n) is shown when CARRER is n-1.
	/// Every frame the career panel is open, all of them are deactivated and then only the matching
	/// one is switched back on.
	/// </summary>
	public GameObject RACE1;
	public GameObject RACE2;
	public GameObject RACE3;
	public GameObject RACE4;
	public GameObject RACE5;
	public GameObject RACE6;
	public GameObject RACE7;
	public GameObject RACE8;
	public GameObject RACE9;
	public GameObject RACE10;
	public GameObject RACE11;
	public GameObject RACE12;
	public GameObject RACE13;
	public GameObject RACE14;
	public GameObject RACE15;
	public GameObject RACE16;
	public GameObject RACE17;
	public GameObject RACE18;
    /// <summary>
    /// Switched on while Show_career is true and off in the same frame it becomes false.
    /// </summary>
    public GameObject RACE_ALL;
    public GUIText MONEY_GUI;
    /// <summary>
    /// Clicking it toggles the career panel. It is tinted green while the panel is open and white
    /// otherwise.
    /// </summary>
    public GameObject PORTFEL; 
	
	public GameObject WORLD;

    public GameObject HELP;
    public GameObject HELP_SHOW;
    public GameObject HELP_OK;
    /// <summary>
    /// Help panel state. It can only be toggled while the career and world flags are both false.
    /// </summary>
    bool Show_help;

	bool Show_career;
	bool Show_world;
	/// <summary>
	/// Set to 1 when the current stage's fee and car condition are met, otherwise 0. The panel
	/// section sets it after the click handlers have run, so a click reads the value left by an
	/// earlier frame.
	/// </summary>
	int HOW_MONEY;
	
    public GameObject START_RACE;
    
    /// <summary>
    /// One RaycastHit shared by every click check in Update. Each Physics.Raycast overwrites it
    /// before that check reads it.
    /// </summary>
    RaycastHit hit;
	
	/// <summary>
	/// Holds the race number, always one more than the saved CARRER value when start was clicked.
	/// For example, CARRER 3 gives race 4.
	/// </summary>
	public static int CARRER_RACE;

    /// <summary>
    /// Set to the ladder's number (1 here, 2 in Career2, 3 in Career3) when a career race is
    /// started. Because it is static, it still holds it when this scene loads again after that race.
    /// </summary>
    public static int CARRER_MODE = 0;
    
    public GUISkin main;

    /// <summary>
    /// Set to 1 by a start click, and from then on each OnGUI call draws the cover box and loads
    /// GAME.
    /// </summary>
    int LOADING;
    /// <summary>
    /// CARRER_MODE 1 here means the player arrived from a career race, so daytime weather
    /// is forced before the flag is cleared.
    /// </summary>
    void Start()
    {

        if (CARRER_MODE == 1)
        {
            weather.NIGHTT = false;
            weather.DAYSS = true;
            weather.RAINS = false;
            weather.FOGS = false;
        }
		// Both statics are cleared only after the weather check has read CARRER_MODE. This stops a
		// later visit to this scene from taking the career branch again.
		CARRER_MODE = 0;
		CARRER_RACE = 0;
        // Zero keeps the start button unusable until the open panel has checked the current stage
        // at least once.
        HOW_MONEY = 0;
		Show_career = false;
		Show_world = false;
        Menu.ORIENT_MODE = 0;
    }

	
	
    void Update()
    {
		// Start-race click: it only acts when the ray hits START_RACE and HOW_MONEY is 1.
		if( Input.GetMouseButtonUp(0)) 
		{	
			var ray=Camera.main.ScreenPointToRay(Input.mousePosition); 
			if( Physics.Raycast(ray,out hit)) 
			{ 
				if( hit.collider.gameObject== START_RACE  &&  HOW_MONEY == 1)
				{ 
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));

                    // Fee table by saved CARRER value: 0:100, 1:200, 2:300, 3:500, 4:800, 5:1000,
                    // 6:1200, 7:1500, 8:1800, 9:2000, 10:2200, 11:2500, 12:2800, 13:3000, 14:3200,
                    // 15:3500, 16:4000. For example, CARRER 4 takes 800 from MONEY and sets
                    // CARRER_RACE to 5.
                    if (PlayerPrefs.GetInt("CARRER") == 0)
                    {
                        PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 100);

						CARRER_MODE = 1;
						CARRER_RACE = 1;
                    }
                    // These are separate ifs, not else-ifs, but none of them writes CARRER, so at
                    // most one block runs. A CARRER value of 17 or above matches none and takes no
                    // fee.
                    if (PlayerPrefs.GetInt("CARRER") == 1)
                    {
                        PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 200);

						CARRER_MODE = 1;
						CARRER_RACE = 2;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 2)
                    {
                        PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 300);

						CARRER_MODE = 1;
						CARRER_RACE = 3;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 3)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 500);
						CARRER_MODE = 1;
						CARRER_RACE = 4;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 4)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 800);
						CARRER_MODE = 1;
						CARRER_RACE = 5;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 5)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 1000);
						CARRER_MODE = 1;
						CARRER_RACE = 6;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 6)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 1200);
						CARRER_MODE = 1;
						CARRER_RACE = 7;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 7)
                    {	
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 1500);
						CARRER_MODE = 1;
						CARRER_RACE = 8;
                    }
					
                    if (PlayerPrefs.GetInt("CARRER") == 8)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 1800);
						CARRER_MODE = 1;
						CARRER_RACE = 9;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 9)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2000);
						CARRER_MODE = 1;
						CARRER_RACE = 10;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 10)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2200);
						CARRER_MODE = 1;
						CARRER_RACE = 11;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 11)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2500);
						CARRER_MODE = 1;
						CARRER_RACE = 12;
                    }
					if (PlayerPrefs.GetInt("CARRER") == 12)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2800);
						CARRER_MODE = 1;
						CARRER_RACE = 13;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 13)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3000);
						CARRER_MODE = 1;
						CARRER_RACE = 14;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 14)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3200);
						CARRER_MODE = 1;
						CARRER_RACE = 15;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 15)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3500);
						CARRER_MODE = 1;
						CARRER_RACE = 16;
                    }
                    if (PlayerPrefs.GetInt("CARRER") == 16)
                    {
						PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4000);
						CARRER_MODE = 1;
						CARRER_RACE = 17;
                    }	

                    // Leaves the actual scene load to OnGUI, which sees LOADING on its next call.
                    LOADING = 1;
					DOSTAVKA_MODE.DOSTAVKA_MODES = 0;					
				}
			} 
		}
		
		if( Input.GetMouseButtonUp(0)) 
		{	
			var ray=Camera.main.ScreenPointToRay(Input.mousePosition); 
			if( Physics.Raycast(ray,out hit)) 
			{ 
				// Tested independently of the panel flags, so the back button works whichever
				// panel is open.
				if( hit.collider.gameObject== BACk_to_menuy )
				{ 
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
					
					Application.LoadLevel("Menu");
				}
			} 
		}
		
		// The money text is enabled here, but it may be switched off again later in the same frame
		// if help is shown.
		if(!Show_career)
		{
			MONEY_GUI.guiText.enabled = true;
			PORTFEL.renderer.material.color  = Color.white;
		}
		
		if(Show_career)
		{
			PORTFEL.renderer.material.color  = Color.green;
		}

        // Panel refresh: all cards are hidden, one is shown, and the start button's colour and
        // HOW_MONEY are set for the current stage.
        if (Show_career)
        {
            MONEY_GUI.guiText.enabled = false;

            RACE_ALL.SetActive(true);
            RACE1.SetActive(false);
            RACE2.SetActive(false);
            RACE3.SetActive(false);
            RACE4.SetActive(false);
            RACE5.SetActive(false);
            RACE6.SetActive(false);
            RACE7.SetActive(false);
            RACE8.SetActive(false);
            RACE9.SetActive(false);
            RACE10.SetActive(false);
            RACE11.SetActive(false);
            RACE12.SetActive(false);
            RACE13.SetActive(false);
            RACE14.SetActive(false);
            RACE15.SetActive(false);
            RACE16.SetActive(false);
            RACE17.SetActive(false);
            RACE18.SetActive(false);

            // Each stage block greys START_RACE and clears HOW_MONEY first. Both are raised to
            // white and 1 only when MONEY exceeds the fee minus one and the named CAR key is 0.
            if (PlayerPrefs.GetInt("CARRER") == 0)
            {
                RACE1.SetActive(true);

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				// Worked case: with MONEY 100 and CAR1 0, 100 > 99 holds and start is enabled.
				// With MONEY 99 it stays grey.
				if(PlayerPrefs.GetInt("MONEY") > 99 && PlayerPrefs.GetInt("CAR1") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }

            if (PlayerPrefs.GetInt("CARRER") == 1)
            {
                RACE2.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 199 && PlayerPrefs.GetInt("CAR2") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }

            if (PlayerPrefs.GetInt("CARRER") == 2)
            {
                RACE3.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 299 && PlayerPrefs.GetInt("CAR1") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }

            if (PlayerPrefs.GetInt("CARRER") == 3)
            {
                RACE4.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 499 && PlayerPrefs.GetInt("CAR3") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 4)
            {
                RACE5.SetActive(true);		

                HOW_MONEY = 0;
				START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 799 && PlayerPrefs.GetInt("CAR4") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 5)
            {
                RACE6.SetActive(true);		

                HOW_MONEY = 0;
				START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 999 && PlayerPrefs.GetInt("CAR4") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 6)
            {
                RACE7.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 1199 && PlayerPrefs.GetInt("CAR5") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 7)
            {
                RACE8.SetActive(true);		
				
                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 1499 && PlayerPrefs.GetInt("CAR6") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 8)
            {
                RACE9.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 1799 && PlayerPrefs.GetInt("CAR6") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 9)
            {
                RACE10.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 1999 && PlayerPrefs.GetInt("CAR7") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 10)
            {
                RACE11.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 2199 && PlayerPrefs.GetInt("CAR8") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 11)
            {
                RACE12.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 2499 && PlayerPrefs.GetInt("CAR8") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 12)
            {
                RACE13.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 2799 && PlayerPrefs.GetInt("CAR9") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 13)
            {
                RACE14.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 2999 && PlayerPrefs.GetInt("CAR9") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 14)
            {
                RACE15.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 3199 && PlayerPrefs.GetInt("CAR10") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 15)
            {
                RACE16.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 3499 && PlayerPrefs.GetInt("CAR10") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            if (PlayerPrefs.GetInt("CARRER") == 16)
            {
                RACE17.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.renderer.material.color  = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 3999 && PlayerPrefs.GetInt("CAR11") == 0 )
				{
					HOW_MONEY = 1;
					START_RACE.renderer.material.color  = Color.white;
				}
            }
			
            // The last card, RACE18, has no fee check. START_RACE is deactivated, so no further
            // career race can be started from this screen.
            if (PlayerPrefs.GetInt("CARRER") == 17)
            {
                RACE18.SetActive(true);		

                HOW_MONEY = 0;
                START_RACE.SetActive(false);
            }
			
			
        }
		
		// Hides all race cards together once the panel is closed, so no single card is left
		// showing.
		if(!Show_career)
		{
			RACE_ALL.SetActive(false);
		}
		
		
		if( Input.GetMouseButtonUp(0)) 
		{	
			var ray=Camera.main.ScreenPointToRay(Input.mousePosition); 
			if( Physics.Raycast(ray,out hit)) 
			{ 
				// The click sound plays for any hit collider, before the PORTFEL test below.
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				
				// The other flags must be false, so the career panel and help panel cannot both
				// open from these clicks.
				if( hit.collider.gameObject== PORTFEL && !Show_world && !Show_help)
				{ 
					Show_career = !Show_career;
				}		
			} 
		}
		
		
        // Help visuals run after the career section. Closing help re-enables the money text only
        // while the career panel is also closed.
        if (!Show_help)
        {
			if(!Show_career)
			{
				MONEY_GUI.guiText.enabled = true;
			}
            HELP.renderer.material.color  = Color.white;
            HELP_SHOW.SetActive(false);
        }

        if (Show_help)
        {
            MONEY_GUI.guiText.enabled = false;
            HELP.renderer.material.color  = Color.green;
            HELP_SHOW.SetActive(true);
        }


		if( Input.GetMouseButtonUp(0)) 
		{	
			var ray=Camera.main.ScreenPointToRay(Input.mousePosition); 
			if( Physics.Raycast(ray,out hit)) 
			{ 
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				
				// A HELP click flips the panel, so clicking the same object again closes it.
				if( hit.collider.gameObject== HELP && !Show_career && !Show_world)
				{ 
					Show_help = !Show_help;
				}		
			} 
		}
		
		if( Input.GetMouseButtonUp(0)) 
		{	
			var ray=Camera.main.ScreenPointToRay(Input.mousePosition); 
			if( Physics.Raycast(ray,out hit)) 
			{ 
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				
				// The OK object only closes help. It is a separate raycast, so one click on
				// HELP_OK never reopens the panel.
				if( hit.collider.gameObject== HELP_OK && !Show_career && !Show_world)
				{ 
					Show_help = false;
				}		
			} 
		}
    }

    /// <summary>
    /// Once LOADING is 1, this paints a full-screen box in the main skin, sets
    /// Menu.LOCATION_URAL_SELECT to 1 and requests the GAME scene.
    /// </summary>
    void OnGUI()
    {
        if (LOADING == 1)
        {
            GUI.skin = main;
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, "Box");

           
             Menu.LOCATION_URAL_SELECT = 1;
             
    Application.LoadLevel("GAME");
        }


        // Copies the saved MONEY into the text on every OnGUI call, so the fee taken at a start
        // click shows on the next call.
        MONEY_GUI.guiText.text = "" + PlayerPrefs.GetInt("MONEY");
    }
}
