/*
 * Sets up a car-selection scene from menu and mode statics plus PlayerPrefs, then lets the player
 * confirm a car by clicking. Start decides which welcome sprite, player car, race car and parking
 * car are active, with later mode checks overriding earlier ones. It then collects the active
 * objects tagged Player, sorts them by x and measures the first one with SetActiveObject. While
 * selectScreen is true, Update eases the main camera toward that car, and OnGUI raycasts each
 * mouse release against the welcome sprites and SELECT. Clicking a welcome sprite hides it and
 * shows SELECT; clicking SELECT ends the select screen and hands the car to CamManager and
 * CarControllerV2.
 */
using UnityEngine;

/// <summary>
/// Must sit on a GameObject that also has a CamManager, because the SELECT click enables and
/// configures the CamManager found with GetComponent on this object.
/// </summary>
public class CarChange : MonoBehaviour {
		
	/// <summary>
	/// Fallback camera distance. SetActiveObject starts size at this value and keeps it only when
	/// the car has no Renderer among its children.
	/// </summary>
	public float cameraDistance = 15;
	
	/// <summary>
	/// The CarChange component disabled once a car is confirmed; a disabled MonoBehaviour no longer
	/// gets Update or OnGUI calls.
	/// </summary>
	public CarChange	PCScript0;
	
	/// <summary>
	/// Added to the camera target in Update after pulling back along the view direction; the
	/// default raises the camera by one unit.
	/// </summary>
	public Vector3 cameraOffset = new Vector3(0,1,0);
	
	/// <summary>
	/// Active Player-tagged objects found at the end of Start, sorted by ascending x position.
	/// </summary>
	GameObject[] objects;
	
	/// <summary>
	/// Index into objects of the car being shown. It starts at 0, so the car with the smallest x is
	/// used.
	/// </summary>
	int activeObjectIdx;
	/// <summary>
	/// Shared raycast result written by every click check in OnGUI. Each check reads it right after
	/// its own Raycast call, so the checks never see each other's hits.
	/// </summary>
	RaycastHit hits;
	GameObject activeObject;
	/// <summary>
	/// Longest world-space renderer diagonal of the shown car. Update uses it as the camera
	/// pull-back and the SELECT click hands it to CamManager.dist.
	/// </summary>
	float size;
	
	public GameObject ANIMALS;
	/// <summary>
	/// One welcome sprite per mode. Start leaves the one matching the current mode active, and
	/// clicking it reveals SELECT.
	/// </summary>
	public GameObject welcome_freeride;
	public GameObject welcome_search;
	public GameObject welcome_orient;
	public GameObject welcome_carrer;
	public GameObject welcome_dostavka;
	public GameObject welcome_parkovka;
	
	/// <summary>
	/// Used in place of the scene's sprites when the LANGUAGE preference is 1.
	/// </summary>
	public Sprite RUS_we_freeride;
	public Sprite RUS_we_search;
	public Sprite RUS_we_orient;
	public Sprite RUS_we_carrer;
	public Sprite RUS_we_dostavka;
	public Sprite RUS_we_parkovka;
	
	/// <summary>
	/// Only its position is read, as the point where the engine sound plays on confirm.
	/// </summary>
	public Camera camera1;
	/// <summary>
	/// Confirm button. Start hides it, and it appears only after a welcome sprite is clicked.
	/// </summary>
	public GameObject SELECT;
	
	public Sprite SELECT_RUS;
	
	public AudioClip engine_sound;
	public AudioClip Click;
	
	int CAR_SEL;
	
	/// <summary>
	/// Each VODILAn pairs with OUT_VODILAn. For the chosen car, SELECT_VODILA shows the first and
	/// hides the second, with n equal to the SELECT_CAR value plus one.
	/// </summary>
	public GameObject VODILA1;
	public GameObject VODILA2;
	public GameObject VODILA3;
	public GameObject VODILA4;
	public GameObject VODILA5;
	public GameObject VODILA6;
	public GameObject VODILA7;
	public GameObject VODILA8;
	public GameObject VODILA9;
	public GameObject VODILA10;
	public GameObject VODILA11;
	public GameObject VODILA12;
	
	public GameObject OUT_VODILA1;
	public GameObject OUT_VODILA2;
	public GameObject OUT_VODILA3;
	public GameObject OUT_VODILA4;
	public GameObject OUT_VODILA5;
	public GameObject OUT_VODILA6;
	public GameObject OUT_VODILA7;
	public GameObject OUT_VODILA8;
	public GameObject OUT_VODILA9;
	public GameObject OUT_VODILA10;
	public GameObject OUT_VODILA11;
	public GameObject OUT_VODILA12;
	
	public Texture texture_prev;
	public Texture texture_next;

	
	/// <summary>
	/// Player cars chosen by the SELECT_CAR preference: value 0 shows CAR1, and so on up to value
	/// 10, which shows CAR11.
	/// </summary>
	public GameObject CAR1;
	public GameObject CAR2;
	public GameObject CAR3;
	public GameObject CAR4;
	public GameObject CAR5;
	public GameObject CAR6;
	public GameObject CAR7;
	public GameObject CAR8;
	public GameObject CAR9;
	public GameObject CAR10;
	public GameObject CAR11;
	
	/// <summary>
	/// Reset to 0 in Start and set to 1 for the ORIENT, PARKOVKA and DOSTAVKA modes.
	/// </summary>
	public static int SHOW_FLAG;
	
	//#############################################################################################
	
	public GameObject RACE1_CAR;	
	/// <summary>
	/// RACEn_CAR is shown when a career's CARRER_RACE equals n. Start hides all seventeen first,
	/// then each career check can turn one on.
	/// </summary>
	public GameObject RACE2_CAR;
	public GameObject RACE3_CAR;
	public GameObject RACE4_CAR;
	
	public GameObject RACE5_CAR;
	public GameObject RACE6_CAR;
	public GameObject RACE7_CAR;
	public GameObject RACE8_CAR;
	
	public GameObject RACE9_CAR;
	public GameObject RACE10_CAR;
	public GameObject RACE11_CAR;
	public GameObject RACE12_CAR;
	
	public GameObject RACE13_CAR;
	public GameObject RACE14_CAR;
	public GameObject RACE15_CAR;
	public GameObject RACE16_CAR;
	public GameObject RACE17_CAR;
	
	//#############################################################################################
	//############################ PARKING #################################
	
		public GameObject CAR1_PARKOVKA;
		/// <summary>
		/// Menu.RAND_PARKING value n, from 1 to 5, shows CARn_PARKOVKA in PARKOVKA mode.
		/// </summary>
		public GameObject CAR2_PARKOVKA;
		public GameObject CAR3_PARKOVKA;
		public GameObject CAR4_PARKOVKA;
		public GameObject CAR5_PARKOVKA;
		
	/// <summary>
	/// Forced on in DOSTAVKA mode, both in Start and on every OnGUI call while the select screen is
	/// up.
	/// </summary>
	public GameObject	CAR_DOSTAVKA;
	
	int RIGHT_RIGHT;
	
	/// <summary>
	/// Copied from the SELECT_CAR preference when SELECT is clicked; Start resets it to 0.
	/// </summary>
	public static int CAR_SELECTED;
	
	/// <summary>
	/// A static field keeps its value across scene loads, so Start sets it back to true. It gates
	/// the camera easing in Update and the SELECT click in OnGUI.
	/// </summary>
	public static bool selectScreen = true;
	
	
	/// <summary>
	/// Order matters here. Each block only switches objects on or off, so a later block wins over
	/// an earlier one for the same object. The Player tag search at the end must come after all the
	/// car switching.
	/// </summary>
	void Start () {
		
		
		
		// A missing ANIMALS key reads as 0, so the animals stay hidden until the preference holds
		// another value.
		if (PlayerPrefs.GetInt("ANIMALS") == 0)
		{
			
			ANIMALS.SetActive(false);
			
		}
		else
		{
			ANIMALS.SetActive(true);
		}
		
		
		// Only the value 1 swaps sprites, SELECT included; any other value keeps the sprites
		// assigned in the scene.
		if (PlayerPrefs.GetInt("LANGUAGE") == 1)
		{
			welcome_freeride.GetComponent<SpriteRenderer>().sprite = RUS_we_freeride;
			welcome_search.GetComponent<SpriteRenderer>().sprite = RUS_we_search;
			welcome_orient.GetComponent<SpriteRenderer>().sprite = RUS_we_orient;
			welcome_carrer.GetComponent<SpriteRenderer>().sprite = RUS_we_carrer;
			welcome_dostavka.GetComponent<SpriteRenderer>().sprite = RUS_we_dostavka;
			welcome_parkovka.GetComponent<SpriteRenderer>().sprite = RUS_we_parkovka;
			SELECT.GetComponent<SpriteRenderer>().sprite = SELECT_RUS;
		}
		SELECT.SetActive(false);
		// Clears the static control value on CarControllerV2 before selection. The chosen car's
		// own canControl is set only when SELECT is clicked.
		CarControllerV2.canControls = 0;
		CAR_SELECTED = 0;
		
		// This is an early DOSTAVKA pass. The SELECT_CAR blocks below turn CAR_DOSTAVKA off again,
		// so the DOSTAVKA pass near the end of Start applies it once more.
		if (DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
		{
			
			CAR1.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(true);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		//+++++++
		
		if (DOSTAVKA_MODE.DOSTAVKA_MODES == 0)
		{
			
			CAR_DOSTAVKA.SetActive(false);
		}
		
		//##########################################################################
		
		
		if (Menu.FREERIDE_MODE == 1)
		{
			// Welcome sprites are chosen in this order: freeride, DOSTAVKA, search, orient,
			// PARKOVKA, then career. Each later matching mode hides the earlier sprites, so with
			// freeride and PARKOVKA both at 1, only welcome_parkovka stays on.
			welcome_freeride.SetActive(true);
			welcome_search.SetActive(false);
			welcome_orient.SetActive(false);
			welcome_dostavka.SetActive(false);
			welcome_parkovka.SetActive(false);
		}
		
		if (DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
		{
			welcome_freeride.SetActive(false);
			welcome_search.SetActive(false);
			welcome_orient.SetActive(false);
			welcome_dostavka.SetActive(true);
			welcome_parkovka.SetActive(false);
		}
		
		if (Menu.SEARCH_MODE == 1)
		{
			
			welcome_freeride.SetActive(false);
			welcome_search.SetActive(true);
			welcome_orient.SetActive(false);
			welcome_dostavka.SetActive(false);
			welcome_parkovka.SetActive(false);
		}
		
		
		// Reset on every scene start, because as a static it would otherwise keep a 1 from an
		// earlier run.
		SHOW_FLAG = 0;
		
		if (Menu.ORIENT_MODE == 1)
		{
			SHOW_FLAG = 1;
			
			
			welcome_freeride.SetActive(false);
			welcome_search.SetActive(false);
			welcome_orient.SetActive(true);
			welcome_dostavka.SetActive(false);
			welcome_parkovka.SetActive(false);
		}
		
		//+++++++
		
		if (PARKOVKA_MODE.PARKOVKA_MODES == 1)
		{
			SHOW_FLAG = 1;
			welcome_freeride.SetActive(false);
			welcome_search.SetActive(false);
			welcome_orient.SetActive(false);
			welcome_dostavka.SetActive(false);
			welcome_parkovka.SetActive(true);
		}
		    
		
		// Any positive Career.CARRER_MODE shows the career sprite and hides the others. Zero hides
		// it, and a negative value leaves it as the scene set it.
		if (Career.CARRER_MODE >0)
		{
			
			welcome_carrer.SetActive(true);
			welcome_freeride.SetActive(false);
			welcome_search.SetActive(false);
			welcome_orient.SetActive(false);
			welcome_dostavka.SetActive(false);
			welcome_parkovka.SetActive(false);
		}
		
		
		if (Career.CARRER_MODE == 0)
		{
			
			welcome_carrer.SetActive(false);
		}
		
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so CAR1 is the default. Values outside 0
		// to 10 match no block and leave the cars as the lines above set them.
		if (PlayerPrefs.GetInt("SELECT_CAR") == 0)
		{
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(true);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 1)
		{
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(true);
			CAR_DOSTAVKA.SetActive(false);
			
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 2)
		{
			CAR4.SetActive(false);
			CAR3.SetActive(true);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 3)
		{
			CAR4.SetActive(true);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
			CAR9.SetActive(false);
			
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 4)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(true);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		//CAR6
		if (PlayerPrefs.GetInt("SELECT_CAR") == 5)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(true);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		//CAR7
		if (PlayerPrefs.GetInt("SELECT_CAR") == 6)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(true);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 7)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(true);
			CAR9.SetActive(false);
			CAR11.SetActive(false);
			CAR10.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 8)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(true);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 9)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(true);
			CAR11.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 10)
		{
			
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(true);
		}
		
		
		
		//##########################################################################
		
		RACE1_CAR.SetActive(false);
		// All race cars start hidden, so a race car appears only through one of the career checks
		// below.
		RACE2_CAR.SetActive(false);
		RACE3_CAR.SetActive(false);
		RACE4_CAR.SetActive(false);
		RACE5_CAR.SetActive(false);
		
		RACE6_CAR.SetActive(false);
		RACE7_CAR.SetActive(false);
		RACE8_CAR.SetActive(false);
		RACE9_CAR.SetActive(false);
		RACE10_CAR.SetActive(false);
		RACE11_CAR.SetActive(false);
		
		RACE12_CAR.SetActive(false);
		RACE13_CAR.SetActive(false);
		RACE14_CAR.SetActive(false);
		
		RACE15_CAR.SetActive(false);

		
		RACE16_CAR.SetActive(false);

		RACE17_CAR.SetActive(false);
		
		//##########################################################################
		
		if (Career.CARRER_MODE == 1)
		{
			// Career, Career2 and Career3 are checked with modes 1, 2 and 3 against the same
			// seventeen race cars. For example, Career2.CARRER_MODE 2 with CARRER_RACE 5 shows
			// RACE5_CAR, and race numbers outside 1 to 17 show none.
			if (Career.CARRER_RACE == 1)
			{
				RACE1_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 2)
			{
				RACE2_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 3)
			{
				RACE3_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 4)
			{
				RACE4_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 5)
			{
				RACE5_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 6)
			{
				RACE6_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 7)
			{
				RACE7_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 8)
			{
				RACE8_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 9)
			{
				RACE9_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 10)
			{
				RACE10_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 11)
			{
				RACE11_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 12)
			{
				RACE12_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 13)
			{
				RACE13_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 14)
			{
				RACE14_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 15)
			{
				RACE15_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 16)
			{
				RACE16_CAR.SetActive(true);
			}
			
			if (Career.CARRER_RACE == 17)
			{
				RACE17_CAR.SetActive(true);
			}
			
		}
		
		//##########################################################################
		
		if (Career2.CARRER_MODE == 2)
		{
			if (Career2.CARRER_RACE == 1)
			{
				RACE1_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 2)
			{
				RACE2_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 3)
			{
				RACE3_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 4)
			{
				RACE4_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 5)
			{
				RACE5_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 6)
			{
				RACE6_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 7)
			{
				RACE7_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 8)
			{
				RACE8_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 9)
			{
				RACE9_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 10)
			{
				RACE10_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 11)
			{
				RACE11_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 12)
			{
				RACE12_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 13)
			{
				RACE13_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 14)
			{
				RACE14_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 15)
			{
				RACE15_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 16)
			{
				RACE16_CAR.SetActive(true);
			}
			
			if (Career2.CARRER_RACE == 17)
			{
				RACE17_CAR.SetActive(true);
			}
			
		}
		
		//##########################################################################
		
		if (Career3.CARRER_MODE == 3)
		{
			if (Career3.CARRER_RACE == 1)
			{
				RACE1_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 2)
			{
				RACE2_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 3)
			{
				RACE3_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 4)
			{
				RACE4_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 5)
			{
				RACE5_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 6)
			{
				RACE6_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 7)
			{
				RACE7_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 8)
			{
				RACE8_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 9)
			{
				RACE9_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 10)
			{
				RACE10_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 11)
			{
				RACE11_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 12)
			{
				RACE12_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 13)
			{
				RACE13_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 14)
			{
				RACE14_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 15)
			{
				RACE15_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 16)
			{
				RACE16_CAR.SetActive(true);
			}
			
			if (Career3.CARRER_RACE == 17)
			{
				RACE17_CAR.SetActive(true);
			}
			
		}
		
		
		// Re-applies DOSTAVKA after the SELECT_CAR blocks, which had hidden CAR_DOSTAVKA, and
		// raises SHOW_FLAG.
		if (DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
		{
			
			SHOW_FLAG = 1;
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(true);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		//##########################################################################
		
		if (Career.CARRER_MODE >0)
		{
			// A positive Career mode hides every player car, CAR_DOSTAVKA included, after the race
			// car was chosen above.
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR_DOSTAVKA.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR11.SetActive(false);
			CAR10.SetActive(false);
		}
		
		
		//##########################################################################
		
		
		//### PARKING
		
		if (PARKOVKA_MODE.PARKOVKA_MODES == 1)
		{
			// PARKOVKA mode hides every player car and the DOSTAVKA car, then shows the parking
			// car numbered by Menu.RAND_PARKING. Values outside 1 to 5 leave the five parking cars
			// as the scene set them.
			CAR4.SetActive(false);
			CAR3.SetActive(false);
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
			
			CAR_DOSTAVKA.SetActive(false);
			
			
			if (Menu.RAND_PARKING == 1)
			{
				CAR5_PARKOVKA.SetActive(false);
				CAR1_PARKOVKA.SetActive(true);
				CAR2_PARKOVKA.SetActive(false);
				CAR3_PARKOVKA.SetActive(false);
				CAR4_PARKOVKA.SetActive(false);
			}
			
			if (Menu.RAND_PARKING == 2)
			{
				CAR5_PARKOVKA.SetActive(false);
				CAR1_PARKOVKA.SetActive(false);
				CAR2_PARKOVKA.SetActive(true);
				CAR3_PARKOVKA.SetActive(false);
				CAR4_PARKOVKA.SetActive(false);
			}
			
			if (Menu.RAND_PARKING == 3)
			{
				CAR5_PARKOVKA.SetActive(false);
				CAR1_PARKOVKA.SetActive(false);
				CAR2_PARKOVKA.SetActive(false);
				CAR3_PARKOVKA.SetActive(true);
				CAR4_PARKOVKA.SetActive(false);
			}
			
			if (Menu.RAND_PARKING == 4)
			{
				CAR5_PARKOVKA.SetActive(false);
				CAR1_PARKOVKA.SetActive(false);
				CAR2_PARKOVKA.SetActive(false);
				CAR3_PARKOVKA.SetActive(false);
				CAR4_PARKOVKA.SetActive(true);
			}
			
			if (Menu.RAND_PARKING == 5)
			{
				CAR5_PARKOVKA.SetActive(true);
				CAR1_PARKOVKA.SetActive(false);
				CAR2_PARKOVKA.SetActive(false);
				CAR3_PARKOVKA.SetActive(false);
				CAR4_PARKOVKA.SetActive(false);
			}
				
			
		}
		
		// On bools, & evaluates both sides and is true only when both hold. So outside PARKOVKA
		// mode on the URAL location all parking cars are hidden, and other locations leave them
		// unchanged.
		if (PARKOVKA_MODE.PARKOVKA_MODES == 0 & Menu.LOCATION_URAL_SELECT == 1)
		{
			CAR1_PARKOVKA.SetActive(false);
			CAR2_PARKOVKA.SetActive(false);
			CAR3_PARKOVKA.SetActive(false);
			CAR4_PARKOVKA.SetActive(false);
			CAR5_PARKOVKA.SetActive(false);
		}
		
		// FindGameObjectsWithTag returns only active objects, so this picks up the cars left on by
		// the blocks above. If none are found, indexing objects[0] below throws
		// IndexOutOfRangeException.
		objects = GameObject.FindGameObjectsWithTag("Player");
		selectScreen = true;
		//Sorting by X coordinate (work good only for straight line)
		System.Array.Sort(objects, delegate(GameObject go1, GameObject go2)
		{
			return go1.transform.position.x.CompareTo(go2.transform.position.x);
		});
		// activeObjectIdx is still 0 here, so the measured car is the one with the smallest x.
		SetActiveObject(objects[activeObjectIdx]);
	}

/// <summary>
/// Called from the SELECT click only when Career.CARRER_MODE is 0 and the location check passes.
/// The DOSTAVKA block and the SELECT_CAR blocks are independent, so in DOSTAVKA mode VODILA12 and
/// the pair for the stored SELECT_CAR value both switch. For example, SELECT_CAR 3 shows VODILA4
/// and hides OUT_VODILA4.
/// </summary>
void SELECT_VODILA()
{
	
		if (DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
		{
			OUT_VODILA12.SetActive(false);
			VODILA12.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 0)
		{
			OUT_VODILA1.SetActive(false);
			VODILA1.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 1)
		{
			OUT_VODILA2.SetActive(false);
			VODILA2.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 2)
		{
			OUT_VODILA3.SetActive(false);
			VODILA3.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 3)
		{
			OUT_VODILA4.SetActive(false);
			VODILA4.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 4)
		{
			OUT_VODILA5.SetActive(false);
			VODILA5.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 5)
		{
			OUT_VODILA6.SetActive(false);
			VODILA6.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 6)
		{
			OUT_VODILA7.SetActive(false);
			VODILA7.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 7)
		{
			OUT_VODILA8.SetActive(false);
			VODILA8.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 8)
		{
			OUT_VODILA9.SetActive(false);
			VODILA9.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 9)
		{
			OUT_VODILA10.SetActive(false);
			VODILA10.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("SELECT_CAR") == 10)
		{
			OUT_VODILA11.SetActive(false);
			VODILA11.SetActive(true);
		}
}

	void Update() {
		
		if(selectScreen )
		{
			// The target is the car position moved back along the camera's view by size and raised
			// by cameraOffset. A car at (10,0,0) with forward (0,0,1), size 4.2 and offset (0,1,0)
			// gives (10,1,-4.2). The t of Time.deltaTime*555 is about 9.25 at 60 fps, and Lerp
			// clamps it to 1, so the camera lands on the target every frame.
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, objects[activeObjectIdx].transform.position + ((-Camera.main.transform.forward) * size)+ cameraOffset, Time.deltaTime *555);
			
		}
	} 
	/// <summary>
	/// Handles every click in the scene. Unity can call OnGUI several times per frame, and
	/// GetMouseButtonUp stays true for that whole frame, so one release can be handled on each of
	/// those calls.
	/// </summary>
	void OnGUI()
	{
		
		if (selectScreen)
		{
			
			
			
			
			// Re-forces the DOSTAVKA car on every call while the select screen is up.
			if (DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
			{
				CAR4.SetActive(false);
				CAR3.SetActive(false);
				CAR1.SetActive(false);
				CAR2.SetActive(false);
				CAR5.SetActive(false);
				CAR6.SetActive(false);
				CAR7.SetActive(false);
				CAR8.SetActive(false);
				CAR9.SetActive(false);
				CAR10.SetActive(false);
				CAR11.SetActive(false);
				CAR_DOSTAVKA.SetActive(true);
			}
			
			
			
			if (Input.GetMouseButtonUp(0))
			{
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hits)) {
					// Only a hit on a collider attached to the SELECT object itself counts; a
					// collider on one of its children reports a different gameObject.
					if(hits.collider.gameObject == SELECT)
					{
						
						CAR_SELECTED = PlayerPrefs.GetInt("SELECT_CAR");
						
						if (Career.CARRER_MODE == 0)
						{
							
							// & binds tighter than ||, so this reads URAL || (KAMCHATKA & SYBERIA
							// is 0). URAL at 1 passes on its own, while KAMCHATKA 1 with SYBERIA 1
							// and URAL 0 fails.
							if (Menu.LOCATION_URAL_SELECT == 1 || Menu.LOCATION_KAMCHATKA_SELECT == 1 & Menu.LOCATION_SYBERIA_SELECT == 0)
							{
								SELECT_VODILA();
							}
						}
						
						// PlayClipAtPoint plays through a temporary audio source at camera1's
						// position, so the sound continues after PCScript0 is disabled below.
						AudioSource.PlayClipAtPoint(engine_sound, new Vector3(camera1.transform.position.x,camera1.transform.position.y,camera1.transform.position.z));
						
						SELECT.SetActive(false);
						// Turning selectScreen off stops the camera easing in Update. It also
						// keeps this block from running again on later OnGUI calls in the same
						// frame.
						selectScreen = false;
						objects[activeObjectIdx].GetComponent<CarControllerV2>().canControl = true;
						// From here CamManager drives the camera, following the same car at the
						// distance SetActiveObject measured.
						GetComponent<CamManager>().enabled = true;
						GetComponent<CamManager>().target = objects[activeObjectIdx];
						GetComponent<CamManager>().dist = size;
						PCScript0.enabled = false;
						
					}
				}
			}
		}
		
		// The welcome-sprite checks below run whether or not the select screen is up. Each does
		// its own raycast, and only the sprite nearest along the ray reacts.
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				// A freeride click also hides welcome_search, and a search click also hides
				// welcome_freeride, so clicking either one clears both.
				if(hits.collider.gameObject == welcome_freeride)
				{
					welcome_freeride.SetActive(false);
					welcome_search.SetActive(false);
					SELECT.SetActive(true);
					
				}
			}
		}
		//---------------------------------
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				if(hits.collider.gameObject == welcome_dostavka)
				{
					welcome_dostavka.SetActive(false);
					SELECT.SetActive(true);
				}
			}
		}
		
		//---------------------------------
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				if(hits.collider.gameObject == welcome_parkovka)
				{
					welcome_parkovka.SetActive(false);
					SELECT.SetActive(true);
				}
			}
		}
		
		
		//---------------------------------
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				if(hits.collider.gameObject == welcome_carrer)
				{
					// A career click hides only the career sprite before showing SELECT.
					welcome_carrer.SetActive(false);
					
					
					SELECT.SetActive(true);
					
				}
			}
		}
		
		
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				if(hits.collider.gameObject == welcome_search)
				{
					welcome_search.SetActive(false);
					welcome_freeride.SetActive(false);
					
					
					SELECT.SetActive(true);
					
				}
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hits))
			{
				// An orient click also clears the search and freeride sprites, then shows SELECT.
				if(hits.collider.gameObject == welcome_orient)
				{
					welcome_search.SetActive(false);
					welcome_freeride.SetActive(false);
					welcome_orient.SetActive(false);
					SELECT.SetActive(true);
					
				}
			}
		}
		
	}
	
	/// <summary>
	/// Sets size from the car at objects[activeObjectIdx]. It starts from cameraDistance and is
	/// replaced by the largest renderer's bounds diagonal when any renderer exists.
	/// </summary>
	void SetActiveObject (GameObject go)
	{
		size = cameraDistance;
		
		
		Renderer[] renderers = objects[activeObjectIdx].GetComponentsInChildren<Renderer>();
		// With no renderers, size stays at cameraDistance, which is 15 by default.
		if(renderers.Length > 0)
		{
			
			System.Array.Sort(renderers, delegate(Renderer r1, Renderer  r2)
			{
				// Comparing r2 to r1 sorts in descending order, so renderers[0] is the largest.
				// With diagonals of 4.2 and 1.5, size becomes 4.2. Renderer bounds are in world
				// space, so the car's scale and rotation change the result.
				return r2.bounds.size.magnitude.CompareTo(r1.bounds.size.magnitude);
			});
			
			size = renderers[0].bounds.size.magnitude;
			
		}
		
	}
	
}
