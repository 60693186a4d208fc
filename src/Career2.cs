/*
 * Drives a career race-selection screen where mouse clicks are raycast against scene objects to
 * open a career panel or a help panel, return to the menu, or start the next race. Progress and
 * balance live in PlayerPrefs: CARRER2 holds the current stage (0 to 17) and MONEY holds the
 * balance. While the career panel is open, Update shows only that stage's race object and sets
 * HOW_MONEY to 1 when the balance covers the stage fee and a stage-specific CAR key is 0. Clicking
 * START_RACE with that flag set deducts the fee, sets the static CARRER_MODE and CARRER_RACE, and
 * raises LOADING. OnGUI then covers the screen and loads GAME_SNOW.
 */
using UnityEngine;

public class Career2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A CARRER_MODE of 1 left from an earlier scene forces day weather with no night, rain or
		// fog. The mode is cleared right after, so this override happens only once per entry into
		// the scene.
		if (CARRER_MODE == 1) {
//*****************************************STANDART 
			weather.NIGHTT=false;
			weather.DAYSS=true;
			weather.RAINS=false;
			weather.FOGS=false;
			}
		// All career state is reset on entry, so no race is pending and both panels start closed
		// until the player acts.
		CARRER_MODE=0;

		CARRER_RACE = 0;

		HOW_MONEY=0;
		
		Show_career=false;
		Show_world=false;
		
		Menu.ORIENT_MODE = 0;
	}
	/// <summary>
	/// Static so other scenes can read it after the level load. Start reads 1 and then resets it to
	/// 0, and the start-race click sets it to 2.
	/// </summary>
	public static int CARRER_MODE = 0;
	
	public GameObject BACk_to_menuy;
	public AudioClip Click;
	public AudioClip ENGINE;
	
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
	
	public GameObject RACE_ALL;
	
	public GUIText MONEY_GUI;
	
	
	public GameObject PORTFEL;
	public GameObject WORLD;
	public GameObject HELP;
	public GameObject HELP_SHOW;
	public GameObject HELP_OK;
	
	/// <summary>
	/// Panel toggles. Each click handler checks that the other panels are closed before toggling
	/// its own, so the career and help panels don't open together through clicks.
	/// </summary>
	private bool Show_help;
	private bool Show_career;
	private bool Show_world;
	
	/// <summary>
	/// Works as a flag (0 or 1) for whether the current stage can be started, not as an amount. It
	/// is only recomputed while the career panel is open, so it keeps its last value while the
	/// panel is closed.
	/// </summary>
	private int HOW_MONEY;
	public GameObject START_RACE;
	
	private RaycastHit hit;
	
	/// <summary>
	/// The race number chosen on start, one above the stored CARRER2 stage. Stage 0 gives race 1
	/// and stage 16 gives race 17.
	/// </summary>
	public static int CARRER_RACE;
	
	public GUISkin main;
	/// <summary>
	/// Set to 1 by the start click and checked every OnGUI call to trigger the scene change.
	/// </summary>
	private int LOADING;
	// Update is called once per frame
	void Update () {
	
	// This handler runs before the panel block below, so it sees the HOW_MONEY value computed on
	// the previous frame.
	if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			//Нажали на кнопку гонки
			if (Physics.Raycast (ray, out hit)) {
				if ( hit.collider.gameObject == START_RACE  &  HOW_MONEY==1 ) {
				// Each stage has its own fee. For example, at stage 3 the click subtracts 1600
				// from MONEY and sets CARRER_RACE to 4. Every fee is exactly one more than the
				// matching threshold in the panel block (1000 against > 999), so the start button
				// is only enabled when the balance covers the fee. No branch exists for stage 17.
				if (PlayerPrefs.GetInt("CARRER2") == 0 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-1000);
						CARRER_MODE=2;
						CARRER_RACE=1;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 1 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-1200);
						CARRER_MODE=2;
						CARRER_RACE=2;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 2 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-1400);
						CARRER_MODE=2;
						CARRER_RACE=3;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 3 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-1600);
						CARRER_MODE=2;
						CARRER_RACE=4;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 4 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-1800);
						CARRER_MODE=2;
						CARRER_RACE=5;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 5 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-2000);
					    CARRER_MODE=2;
						CARRER_RACE=6;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 6 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-2200);
						CARRER_MODE=2;
						CARRER_RACE=7;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 7 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-2600);
						CARRER_MODE=2;
						CARRER_RACE=8;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 8 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-2800);
						CARRER_MODE=2;
						CARRER_RACE=9;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 9 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3000);
						CARRER_MODE=2;
						CARRER_RACE=10;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 10 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3100);
						CARRER_MODE=2;
						CARRER_RACE=11;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 11 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3200);
						CARRER_MODE=2;
						CARRER_RACE=12;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 12 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3400);
						CARRER_MODE=2;
						CARRER_RACE=13;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 13 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3500);
						CARRER_MODE=2;
						CARRER_RACE=14;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 14 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-3800);
						CARRER_MODE=2;
						CARRER_RACE=15;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 15 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-4000);
						CARRER_MODE=2;
						CARRER_RACE=16;
					}
				if (PlayerPrefs.GetInt("CARRER2") == 16 )
					{
						PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")-4500);
						CARRER_MODE=2;
						CARRER_RACE=17;
					}
				// Set for any stage once the click passes the HOW_MONEY check. It does not depend
				// on one of the branches above having matched.
				LOADING=1;
				DOSTAVKA_MODE.DOSTAVKA_MODES=0;
				}
		  	}
		}	
	
		// Back button: plays the click sound at a fixed world point and loads the Menu scene
		// straight away.
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			//Нажали назад
			if (Physics.Raycast (ray, out hit)) {
				if ( hit.collider.gameObject == BACk_to_menuy) {
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5.0f,3f,-4f));
					Application.LoadLevel("Menu");
				}
			}
		}	
	
	
		// Portfolio button tint shows panel state: white when the career panel is closed, green
		// when it is open.
		if ( !Show_career ) {
			MONEY_GUI.guiText.enabled=true;
			PORTFEL.renderer.material.color = Color.white;
		}
		if ( Show_career ) {
			PORTFEL.renderer.material.color = Color.green;
		}
		
		// All race objects are turned off every frame before the stage's own object is turned on.
		// This way exactly one race from RACE1 to RACE18 is visible for stages 0 to 17.
		if ( Show_career ) {
		MONEY_GUI.guiText.enabled=false;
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
		
		
		// Each stage starts gray and blocked, and turns white with HOW_MONEY = 1 only when both
		// tests pass. The tests use the non-short-circuit &, so both PlayerPrefs reads always run.
		if (PlayerPrefs.GetInt("CARRER2") == 0 )
			{
		RACE1.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 999 & PlayerPrefs.GetInt("CAR1") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 1 )
			{
		RACE2.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 1199 & PlayerPrefs.GetInt("CAR2") == 0 ) 
				{
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 2 )
			{
		RACE3.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		// For example, at stage 2 a balance of 1400 passes the "> 1399" test, while 1399 keeps the
		// button gray.
		if ( PlayerPrefs.GetInt("MONEY") > 1399 & PlayerPrefs.GetInt("CAR1") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 3 )
			{
		RACE4.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 1599 & PlayerPrefs.GetInt("CAR3") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 4 )
			{
		RACE5.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 1799 & PlayerPrefs.GetInt("CAR4") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 5 )
			{
		RACE6.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 1999 & PlayerPrefs.GetInt("CAR4") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 6 )
			{
		RACE7.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 2199 & PlayerPrefs.GetInt("CAR5") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 7 )
			{
		RACE8.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 2599 & PlayerPrefs.GetInt("CAR6") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 8 )
			{
		RACE9.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 2799 & PlayerPrefs.GetInt("CAR6") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 9 )
			{
		RACE10.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 2999 & PlayerPrefs.GetInt("CAR7") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 10 )
			{
		RACE11.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3099 & PlayerPrefs.GetInt("CAR8") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 11 )
			{
		RACE12.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3199 & PlayerPrefs.GetInt("CAR8") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 12 )
			{
		RACE13.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3399 & PlayerPrefs.GetInt("CAR9") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 13 )
			{
		RACE14.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3499 & PlayerPrefs.GetInt("CAR9") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 14 )
			{
		RACE15.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3799 & PlayerPrefs.GetInt("CAR10") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 15 )
			{
		RACE16.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 3999 & PlayerPrefs.GetInt("CAR10") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
			}
		if (PlayerPrefs.GetInt("CARRER2") == 16 )
			{
		RACE17.SetActive(true);
		HOW_MONEY=0;
		START_RACE.renderer.material.color = Color.gray;
		if ( PlayerPrefs.GetInt("MONEY") > 4499 & PlayerPrefs.GetInt("CAR11") == 0 ) 
				{		
				HOW_MONEY=1;
				START_RACE.renderer.material.color = Color.white;
				}
				
			}
		// The last stage has no fee and no start. HOW_MONEY stays 0 and the start button object is
		// deactivated.
		if (PlayerPrefs.GetInt("CARRER2") == 17 )
			{
		RACE18.SetActive(true);
		HOW_MONEY=0;
		START_RACE.SetActive(false);
			}
		}
		
		// Closing the career panel hides the whole race group, and the money text is re-enabled
		// above.
		if ( !Show_career ) {
		RACE_ALL.SetActive(false);
		}
		
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			//Нажали карьера
			if (Physics.Raycast (ray, out hit)) {
				// The click sound plays for any collider hit, before the code checks which object
				// was hit.
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5.0f,3f,-4f));
				if ( hit.collider.gameObject == PORTFEL & !Show_world & !Show_help )
					Show_career=!Show_career;
		  	}
		}	
		
		
		
		
		// When neither panel is open, the money text is shown. Opening the help panel hides the
		// text and shows HELP_SHOW with a green HELP tint.
		if ( !Show_help ) {
		if ( !Show_career ) {	
			MONEY_GUI.guiText.enabled=true;
		 }
			HELP.renderer.material.color = Color.white;
			HELP_SHOW.SetActive(false);
		}
		if ( Show_help ) {
			MONEY_GUI.guiText.enabled=false;
			HELP.renderer.material.color = Color.green;
			HELP_SHOW.SetActive(true);
		}
		
		
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			//Нажали HELP
			if (Physics.Raycast (ray, out hit)) {
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5.0f,3f,-4f));
				// Help only toggles while the career and world panels are closed.
				if ( hit.collider.gameObject == HELP & !Show_career & !Show_world )
					Show_help=!Show_help;
		  	}
		}	
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			//Нажали HELP_OK
			if (Physics.Raycast (ray, out hit)) {
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5.0f,3f,-4f));
				// The OK button only closes help, so a second click on it has no further effect.
				if ( hit.collider.gameObject == HELP_OK & !Show_career & !Show_world )
					Show_help=false;
		  	}
		}	
		
		
	}
	void OnGUI() {
		// Once LOADING is set, a full-screen box with the main skin hides the scene. The static
		// Career.CARRER_MODE and Menu.LOCATION_SYBERIA_SELECT are set before the GAME_SNOW scene
		// loads.
		if (LOADING == 1) {
			GUI.skin = main;
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "","Box");
			Career.CARRER_MODE=2;
			
			Menu.LOCATION_SYBERIA_SELECT=1;
			Application.LoadLevel("GAME_SNOW");
		}
		
		// The balance text is rewritten from PlayerPrefs on every GUI call, so a fee deducted on
		// click shows up immediately.
		MONEY_GUI.guiText.text=""+PlayerPrefs.GetInt("MONEY");
	}
}
