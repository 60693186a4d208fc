/*
 * Runs a career stage picker: each frame it reads the saved CARRER3 progress and MONEY from
 * PlayerPrefs. It shows that stage's race panel and lights START_RACE only if MONEY covers the
 * stage fee and a per-stage CAR key is 0. Clicks are resolved on left mouse release by raycasting
 * from the main camera and comparing the hit object with each button. Starting a stage deducts its
 * fee, stores mode 3 and the race number in statics, and sets LOADING, after which OnGUI loads
 * GAME_KAM. The career and help panels are toggles, and each opens only while the other views are
 * closed.
 */
using UnityEngine;

public class Career3 : MonoBehaviour {
	
	/// <summary>
	/// Clicking this object plays Click and loads the Menu scene.
	/// </summary>
	public GameObject BACk_to_menuy;
	public AudioClip Click;
	public AudioClip ENGINE;
	
	/// <summary>
	/// There is one panel per stage: a CARRER3 progress value of n shows RACE(n+1), so 0 to 17 map
	/// to RACE1 to RACE18. RACE_ALL is switched on with the career view and off when it closes.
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
	public GameObject RACE_ALL;
	
	/// <summary>
	/// Its text is set from MONEY on every OnGUI call, and it is hidden while the career or help
	/// view is open.
	/// </summary>
	public GUIText MONEY_GUI;
	
	public GameObject PORTFEL;
	public GameObject WORLD;
	public GameObject HELP;
	
	public GameObject HELP_SHOW;
	public GameObject HELP_OK;
	
	/// <summary>
	/// These are view toggles. The PORTFEL click flips Show_career, the HELP click flips Show_help
	/// and HELP_OK clears it, and each toggle checks the other flags first.
	/// </summary>
	private bool Show_help = false;
	private bool Show_career = false;
	private bool Show_world = false;
	
	/// <summary>
	/// It is 1 when the shown stage can be started and 0 otherwise. It is recomputed each frame
	/// only while the career view is open, so it keeps its last value after the view closes.
	/// </summary>
	private int HOW_MONEY = 0;
	
	public GameObject START_RACE;
	
	/// <summary>
	/// Every raycast in Update shares this field, and each click section overwrites it.
	/// </summary>
	private RaycastHit hit;
	
	/// <summary>
	/// These statics keep their values across scene loads. Start zeroes them, and starting a stage
	/// sets mode 3 and a race number from 1 to 17.
	/// </summary>
	public static int CARRER_MODE = 0;
	public static int CARRER_RACE = 0;
	
	public GUISkin main;
	
	/// <summary>
	/// The start click sets this to 1, and OnGUI then loads the game scene.
	/// </summary>
	private int LOADING = 0;
	
///////////////////////////////////////////////
	void Start () {
		
		// This check runs before the reset below, so it sees the mode left by the previous scene;
		// mode 1 forces clear daytime weather.
		if(Career3.CARRER_MODE == 1){
			weather.NIGHTT = false;
			weather.DAYSS = true;
			weather.RAINS = false;
			weather.FOGS = false;
		}

		
		Career3.CARRER_MODE = 0;
		Career3.CARRER_RACE = 0;
		
		HOW_MONEY = 0;
		
		Show_career = false;
		Show_world = false;
		
		Menu.ORIENT_MODE = 0;
	}

///////////////////////////////////////////////
	void Update () {
///////////BTN_PLAY
		if(Input.GetMouseButtonUp(0) ){
			// Each click section casts its own ray from the cursor through the main camera, and
			// only the first collider hit counts.
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// The single & evaluates both sides and gives the same result as &&. HOW_MONEY is set
			// by the career view section later in Update, so the click acts on the previous
			// frame's check.
			if (Physics.Raycast(ray, out hit))if(hit.collider.gameObject == START_RACE & HOW_MONEY == 1){
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				// These are separate ifs, but none changes CARRER3, so at most one runs. Each
				// charges a fee and picks race progress+1: progress 0 pays 3000 for race 1, and
				// progress 16 pays 9000 for race 17. Each fee equals the threshold that set
				// HOW_MONEY, so MONEY covered it when checked.
				if( PlayerPrefs.GetInt("CARRER3") == 0){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 1;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 1){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3200);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 2;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 2){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3500);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 3;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 3){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 4;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 4){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4500);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 5;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 5){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4800);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 6;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 6){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 5000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 7;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 7){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 5500);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 8;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 8){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 5800);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 9;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 9){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 10;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 10){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6200);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 11;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 11){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6500);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 12;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 12){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6800);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 13;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 13){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 7000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 14;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 14){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 7500);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 15;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 15){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 8000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 16;
				}
				if( PlayerPrefs.GetInt("CARRER3") == 16){
					PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 9000);
					Career3.CARRER_MODE = 3;
					Career3.CARRER_RACE = 17;
				}
				
				// OnGUI runs after Update in the same frame, so the load begins right after this
				// click.
				LOADING = 1;
				
				DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
			}
		}
///////////BACK_TO_MENU
		if(Input.GetMouseButtonUp(0) ){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))if(hit.collider.gameObject == BACk_to_menuy){
				AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				Application.LoadLevel("Menu");
			}
		}
////////////////MENU_MENU
		if(Show_career == false){
			MONEY_GUI.guiText.enabled = true;
			PORTFEL.renderer.material.color = Color.white;
		}
		if(Show_career == true){
			PORTFEL.renderer.material.color = Color.green;
		}
		if(Show_career == true){
			MONEY_GUI.guiText.enabled = false;
			
			// All eighteen panels are switched off before the one for the current progress is
			// switched on. That leaves exactly one showing for progress 0 to 17, and none for any
			// other value.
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
			
			// The CAR key checked per progress is: 0 CAR1, 1 CAR2, 2 CAR1, 3 CAR3, 4 and 5 CAR4, 6
			// CAR5, 7 and 8 CAR6, 9 CAR7, 10 and 11 CAR8, 12 and 13 CAR9, 14 and 15 CAR10, 16
			// CAR11.
			if(PlayerPrefs.GetInt("CARRER3") == 0){
				RACE1.SetActive(true);
				// Each stage starts greyed out. It unlocks only when MONEY is above its threshold
				// and the listed CAR pref is 0; "> 2999" means at least 3000, the fee.
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 2999 && PlayerPrefs.GetInt("CAR1") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 1){
				RACE2.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				// The same pattern repeats with the threshold one below the fee; for example, >
				// 3199 admits 3200, the progress 1 fee.
				if(PlayerPrefs.GetInt("MONEY") > 3199 && PlayerPrefs.GetInt("CAR2") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 2){
				RACE3.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 3499 && PlayerPrefs.GetInt("CAR1") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 3){
				RACE4.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 3999 && PlayerPrefs.GetInt("CAR3") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 4){
				RACE5.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 4499 && PlayerPrefs.GetInt("CAR4") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 5){
				RACE6.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 4799 && PlayerPrefs.GetInt("CAR4") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 6){
				RACE7.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 4999 && PlayerPrefs.GetInt("CAR5") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 7){
				RACE8.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 5499 && PlayerPrefs.GetInt("CAR6") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 8){
				RACE9.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 5799 && PlayerPrefs.GetInt("CAR6") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 9){
				RACE10.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 5999 && PlayerPrefs.GetInt("CAR7") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 10){
				RACE11.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 6199 && PlayerPrefs.GetInt("CAR8") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 11){
				RACE12.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 6499 && PlayerPrefs.GetInt("CAR8") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 12){
				RACE13.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 6799 && PlayerPrefs.GetInt("CAR9") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 13){
				RACE14.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 6999 && PlayerPrefs.GetInt("CAR9") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 14){
				RACE15.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 7499 && PlayerPrefs.GetInt("CAR10") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 15){
				RACE16.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 7999 && PlayerPrefs.GetInt("CAR10") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			if(PlayerPrefs.GetInt("CARRER3") == 16){
				RACE17.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.renderer.material.color = Color.gray;
				if(PlayerPrefs.GetInt("MONEY") > 8999 && PlayerPrefs.GetInt("CAR11") == 0){
					HOW_MONEY = 1; START_RACE.renderer.material.color = Color.white;
				}
			}
			// Progress 17 has no fee. The panel shows, HOW_MONEY stays 0, and START_RACE is
			// deactivated; nothing in this class activates it again.
			if(PlayerPrefs.GetInt("CARRER3") == 17){
				RACE18.SetActive(true);
				HOW_MONEY = 0;
				START_RACE.SetActive(false);
			}
		}
		// The panel group is hidden whenever the career view is closed.
		if(Show_career == false){
			RACE_ALL.SetActive(false);
		}
		
//////////////////////////
		if(Input.GetMouseButtonUp(0) ){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// Click plays for any collider hit before the target is checked, and the two help
			// sections below do the same.
			if (Physics.Raycast(ray, out hit)){AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				// The career view opens or closes only while the world and help views are closed.
				if(hit.collider.gameObject == PORTFEL && Show_world == false && Show_help == false){
					Show_career = !Show_career;
					
				}
			}
		}
		
///////////////////////HELP
		if(Show_help == false){
			// The money text is re-enabled only if the career view is also closed, because the
			// career section above may have hidden it.
			if(Show_career == false){MONEY_GUI.guiText.enabled = true;}
			HELP.renderer.material.color = Color.white;
			
			HELP_SHOW.SetActive(false);
		}
		if(Show_help == true){
			MONEY_GUI.guiText.enabled = false;
			HELP.renderer.material.color = Color.green;
			
			HELP_SHOW.SetActive(true);
		}
	
///////////////////////
		if(Input.GetMouseButtonUp(0) ){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)){AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				// Help toggles only while the career and world views are closed.
				if(hit.collider.gameObject == HELP && Show_career == false && Show_world == false){
					Show_help = !Show_help;
	
				}
			}	
		}
		
		if(Input.GetMouseButtonUp(0) ){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit)){AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				// HELP_OK only closes help and never opens it.
				if(hit.collider.gameObject == HELP_OK && Show_career == false && Show_world == false){
					Show_help = false;
	
				}
			}	
		}
		
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, so while LOADING is 1 the box and the load call may
	/// repeat until the scene changes.
	/// </summary>
	void OnGUI(){
		
		if(LOADING == 1){
			GUI.skin = main;
			// An empty full-screen box in the main skin is drawn over the menu while the level
			// loads.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height ), string.Empty, "Box" );
			// The statics on Menu and Career are set before the load, since statics keep their
			// values across the scene change.
			Menu.LOCATION_KAMCHATKA_SELECT = 1;
			Career.CARRER_MODE = 3;
			Application.LoadLevel("GAME_KAM");
		}
		
		// The text refreshes on every GUI call, so a deducted fee shows at once.
		MONEY_GUI.guiText.text = "" + PlayerPrefs.GetInt("MONEY");
	}
}
