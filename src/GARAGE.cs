/*
 * Runs a garage screen where the player steps through eleven car models, buys locked ones with
 * saved money and marks one as the chosen car. State is kept in two places. The static
 * CAR_SELECTOR indexes the car on show, and PlayerPrefs keys hold the balance (MONEY), the chosen
 * index (SELECT_CAR), per-car lock flags (CAR2 to CAR11) and the language (LANGUAGE). Start resets
 * the index and reads the language, OnGUI writes the car name and balance into text objects, and
 * Update turns each left-button release into raycasts tested against the arrow, buy, select and
 * back objects. Update then shows only the model, price tag and buttons that match the index,
 * rewriting visibility every frame rather than only on clicks.
 */
using UnityEngine;

public class GARAGE : MonoBehaviour {
	/// <summary>
	/// Object whose collider, when clicked, makes Update load the "Menu" scene.
	/// </summary>
	public GameObject BAck_To_Menu;
	/// <summary>
	/// Clip played on arrow, select and back clicks, while COINS plays only when a purchase goes
	/// through.
	/// </summary>
	public AudioClip Click;
	public AudioClip COINS;
	
	int CURRENT_MONEY;
	
	/// <summary>
	/// Index of the car on show, from 0 to 10, kept in range by the arrow checks in Update. Being
	/// static, it belongs to the class rather than to one component and outlives scene loads, so
	/// Start sets it back to 0 each time the garage opens.
	/// </summary>
	public static int CAR_SELECTOR;
	/// <summary>
	/// Clicking CAR_VLEVO lowers CAR_SELECTOR by one, and clicking CAR_VPRAVO raises it by one.
	/// </summary>
	public GameObject CAR_VLEVO;
	public GameObject CAR_VPRAVO;
	/// <summary>
	/// CAR_LOCK and CAR_BUY are shown together for a car not yet bought. CAR_SELECT is the
	/// clickable button that stores the shown car as the choice, and CAR_SELECTED is the marker
	/// shown in its place when the shown car is already the choice.
	/// </summary>
	public GameObject CAR_LOCK;
	public GameObject CAR_SELECT;
	public GameObject CAR_SELECTED;
	public GameObject CAR_BUY;
	/// <summary>
	/// Price tags are offset by one from the index: CAR_n_PRICE is the only one shown when
	/// CAR_SELECTOR is n-1 and that car is locked; every tag is hidden otherwise.
	/// </summary>
	public GameObject CAR_2_PRICE;
	public GameObject CAR_3_PRICE;
	public GameObject CAR_4_PRICE;
	public GameObject CAR_5_PRICE;
	public GameObject CAR_6_PRICE;
	public GameObject CAR_7_PRICE;
	public GameObject CAR_8_PRICE;
	public GameObject CAR_9_PRICE;
	public GameObject CAR_10_PRICE;
	public GameObject CAR_11_PRICE;
	
	
	/// <summary>
	/// Car models, offset the same way: CARn is the single model left active when CAR_SELECTOR is
	/// n-1.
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
	/// CAR_GUI receives the car name and MONEY_GUI the balance, both rewritten on every OnGUI call.
	/// </summary>
	public GUIText CAR_GUI;
	public GUIText MONEY_GUI;
	
	/// <summary>
	/// Shared result slot for every raycast in Update; each Physics.Raycast call overwrites it, so
	/// each test reads the hit of the cast just before it.
	/// </summary>
	RaycastHit hit;
	
	int LANG;
	
	// Use this for initialization
	void Start () {
		// Read only once here, so a language change made elsewhere shows up the next time the
		// garage loads. GetInt returns 0 for a missing key, so a fresh save shows the Latin names.
		LANG = PlayerPrefs.GetInt("LANGUAGE");
		// QualitySettings is global to the application, so this shadow distance stays in force
		// after leaving this scene.
		QualitySettings.shadowDistance = 50.0f;	
		// Every visit starts on car 0, the one that is never locked.
		CAR_SELECTOR = 0;
	}
	
	/// <summary>
	/// OnGUI may run several times per frame; it only assigns text, so the repeats are harmless.
	/// </summary>
	void OnGUI () {
		// One branch per index, with LANG 0 giving Latin names and LANG 1 Cyrillic. Any other LANG
		// value matches neither branch and leaves whatever text the object already had.
		if (CAR_SELECTOR == 0) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 3151";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 3151";
			}
		}
		if (CAR_SELECTOR == 1) {
			if (LANG == 0) {
			CAR_GUI.guiText.text = "UAZ 452V";
			}
			if (LANG == 1) {
			CAR_GUI.guiText.text = "УАЗ 452 В";
			}
		}
		if (CAR_SELECTOR == 2) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 451DM";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 451 ДМ";
			}
		}
		if (CAR_SELECTOR == 3) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 3162T";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 3162T";
			}
		}
		if (CAR_SELECTOR == 4) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 302";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 302";
			}
		}
		if (CAR_SELECTOR == 5) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 451";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 451";
			}
		}
		if (CAR_SELECTOR == 6) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 2360";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 2360";
			}
		}
		if (CAR_SELECTOR == 7) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 3160";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 3160";
			}
		}
		if (CAR_SELECTOR == 8) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 460 B";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 460 Б";
			}
		}
		if (CAR_SELECTOR == 9) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 2970";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 2970";
			}
		}
		if (CAR_SELECTOR == 10) {
			if (LANG == 0) {
				CAR_GUI.guiText.text = "UAZ 3907";
			}
			if (LANG == 1) {
				CAR_GUI.guiText.text = "УАЗ 3907 ";
			}
		}
		
		// Concatenating with an empty string turns the int into its decimal text, so a balance of
		// 2500 shows as "2500".
		MONEY_GUI.guiText.text = "" + PlayerPrefs.GetInt("MONEY");
	}
	// Update is called once per frame
	void Update () {
		// Right arrow. The < 10 guard keeps the index at most 10 (CAR11); a click while already on
		// 10 plays no sound and changes nothing.
		if (Input.GetMouseButtonUp(0)) {
			Ray CAR_VPRAVO_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(CAR_VPRAVO_Ray,out hit))
			{       
				// The single & on two bools evaluates both sides but gives the same truth value as
				// &&.
				if (hit.collider.gameObject == CAR_VPRAVO & CAR_SELECTOR < 10) {
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
					CAR_SELECTOR = CAR_SELECTOR + 1;
				}			
			}
		}
		
		// Left arrow, guarded by > 0 so the index never drops below 0. Both arrow tests and the
		// later button tests read the same mouse release, but one hit can match only one of these
		// objects, so a click does one thing.
		if (Input.GetMouseButtonUp(0)) {
			Ray CAR_VLEVO_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(CAR_VLEVO_Ray,out hit))
			{       
				if (hit.collider.gameObject == CAR_VLEVO & CAR_SELECTOR > 0) {
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
					CAR_SELECTOR = CAR_SELECTOR - 1;
				}
			}		
		}
		
		
		//Скрытие элементов и раздельно для каждой машины
		if (CAR_SELECTOR == 0) {
			CAR_BUY.SetActive(false);
			CAR_2_PRICE.SetActive(false);
			CAR_3_PRICE.SetActive(false);
			CAR_4_PRICE.SetActive(false);
			CAR_5_PRICE.SetActive(false);
			CAR_6_PRICE.SetActive(false);
			CAR_7_PRICE.SetActive(false);
			CAR_8_PRICE.SetActive(false);
			CAR_9_PRICE.SetActive(false);
			CAR_10_PRICE.SetActive(false);
			CAR_11_PRICE.SetActive(false);
			// SELECT_CAR also reads 0 when the key is missing, so car 0 counts as the choice on a
			// fresh save.
			if (PlayerPrefs.GetInt("SELECT_CAR") == 0) {
				CAR_SELECTED.SetActive(true);
				CAR_SELECT.SetActive(false);
			}
			//Выбор своей тачков
			if (Input.GetMouseButtonUp(0)) {
			Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
			{       
				if (hit.collider.gameObject == CAR_SELECT) {
					PlayerPrefs.SetInt("SELECT_CAR", 0);
					AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
				}

			}
		}
			CAR_LOCK.SetActive(false);
			// Any other stored choice brings the select button back and hides the marker.
			if (PlayerPrefs.GetInt("SELECT_CAR") != 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			// Only the first model stays visible for index 0.
			CAR1.SetActive(true);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 1 maps to key "CAR2", tag CAR_2_PRICE, model CAR2 and a price of 2000, and
		// selecting it stores 1 in SELECT_CAR.
		if (CAR_SELECTOR == 1) {
			// The marker is cleared first and re-shown only when the stored choice matches, so it
			// never carries over from the car shown before.
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 1) {
				CAR_SELECTED.SetActive(true);
				CAR_SELECT.SetActive(false);
			}
			//Покупка тачки
			if (PlayerPrefs.GetInt("CAR2") == 1) {
				
				CAR_2_PRICE.SetActive(true);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);
				CAR_6_PRICE.SetActive(false);
				CAR_7_PRICE.SetActive(false);
				CAR_8_PRICE.SetActive(false);
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				// Below the price the buy button is tinted gray and clicks on it are ignored,
				// because the click test sits only in the branch below.
				if (PlayerPrefs.GetInt("MONEY") < 2000) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				// Example: with MONEY 2600 a click on CAR_BUY stores 600 and sets CAR2 to 0. The
				// deduction runs only when MONEY is at least the price, so this code never drives
				// the balance negative.
				if (PlayerPrefs.GetInt("MONEY") >= 2000) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2000);
							PlayerPrefs.SetInt("CAR2", 0);
						}
					}
				}
				// The white tint is reapplied every frame while the car is affordable, undoing a
				// gray tint left from a frame when it was not.
				CAR_BUY.renderer.material.color = Color.white;	
				}
				// Lock and buy button shown, select hidden, because a locked car cannot be chosen.
				CAR_BUY.SetActive(true);
				CAR_LOCK.SetActive(true);
				CAR_SELECT.SetActive(false);
			}
			// The flag is read again here, so after a purchase earlier in this frame this branch
			// also runs and hides the buy UI at once. The same release hit CAR_BUY, not
			// CAR_SELECT, so it is not taken as a selection too.
			if (PlayerPrefs.GetInt("CAR2") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						// Choosing the car stores its index and hides the select button straight
						// away.
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 1);
							CAR_SELECT.SetActive(false);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}
				
					}
				}
				// An owned car shows no lock, price tag or buy button.
				CAR_LOCK.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);
				CAR_6_PRICE.SetActive(false);
				CAR_7_PRICE.SetActive(false);
				CAR_8_PRICE.SetActive(false);
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				CAR_LOCK.SetActive(false);
				CAR_SELECT.SetActive(false);
			}
			// The four checks below run in order and the last write wins. Owned with SELECT_CAR 1:
			// this check shows the button but the third hides it and shows the marker. Owned with
			// SELECT_CAR 0: the second shows the button. Locked: the fourth hides the button
			// whatever came before.
			if (PlayerPrefs.GetInt("SELECT_CAR") != 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
				if (PlayerPrefs.GetInt("SELECT_CAR") != 1 & PlayerPrefs.GetInt("CAR2") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
				}
				if (PlayerPrefs.GetInt("SELECT_CAR") == 1) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
				}
				if (PlayerPrefs.GetInt("CAR2") == 1) {
				CAR_SELECT.SetActive(false);
				}
			// Only the second model stays visible for index 1.
			CAR1.SetActive(false);
			CAR2.SetActive(true);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 2 follows the same pattern with key "CAR3", tag CAR_3_PRICE, model CAR3, price
		// 2500 and choice value 2.
		if (CAR_SELECTOR == 2) {
			CAR_SELECTED.SetActive(false);
			// Unlike index 1, this only shows the marker; hiding the select button is left to the
			// final checks of the block.
			if (PlayerPrefs.GetInt("SELECT_CAR") == 2) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR3") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(true);
				CAR_4_PRICE.SetActive(false);	
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				
				// Here lock and buy button are activated before the affordability tint, while
				// index 1 activates them after; the visible result is the same.
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 2500) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 2500) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 3000 becomes 500 and CAR3 becomes 0, so the owned
							// branch just below runs in the same frame.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 2500);
							PlayerPrefs.SetInt("CAR3", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch: a click on the select button stores 2, then the purchase UI is hidden
			// and the select button shown.
			if (PlayerPrefs.GetInt("CAR3") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 2);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);	
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			// Owned but not chosen: the select button stays and the marker is hidden.
			if (PlayerPrefs.GetInt("SELECT_CAR") != 2 & PlayerPrefs.GetInt("CAR3") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			// Runs last, so a choice stored by a click earlier in this frame shows the marker at
			// once and hides the button the owned branch just showed.
			if (PlayerPrefs.GetInt("SELECT_CAR") == 2) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			// Only the third model stays visible for index 2.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(true);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 3 uses key "CAR4", tag CAR_4_PRICE, model CAR4, price 3500 and choice value 3.
		if (CAR_SELECTOR == 3) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 3) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR4") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(true);	
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				if (PlayerPrefs.GetInt("MONEY") < 3500) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 3500) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 3500 is exactly the price, passes the >= test and
							// leaves 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 3500);
							PlayerPrefs.SetInt("CAR4", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_LOCK.SetActive(true);
				CAR_SELECT.SetActive(false);
				CAR_BUY.SetActive(true);
			} 
			// Same owned-branch handling as index 2, with choice value 3.
			if (PlayerPrefs.GetInt("CAR4") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 3);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);		
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);
				CAR_10_PRICE.SetActive(false);
				CAR_11_PRICE.SetActive(false);
				CAR_LOCK.SetActive(false);
				CAR_SELECT.SetActive(true);
				CAR_BUY.SetActive(false);
			}
			// The final two checks set the button and marker from the stored choice, the later one
			// taking priority.
			if (PlayerPrefs.GetInt("SELECT_CAR") != 3 & PlayerPrefs.GetInt("CAR4") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 3) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
		
			// Only the fourth model stays visible for index 3.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(true);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 4 uses key "CAR5", tag CAR_5_PRICE, model CAR5, price 4000 and choice value 4.
		if (CAR_SELECTOR == 4) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 4) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR5") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(true);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);		
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				// Example: MONEY 3999 is below 4000, so the button turns gray and a click does
				// nothing.
				if (PlayerPrefs.GetInt("MONEY") < 4000) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 4000) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4000);
							PlayerPrefs.SetInt("CAR5", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 4; a click on the select button stores 4.
			if (PlayerPrefs.GetInt("CAR5") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 4);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);	
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 4 & PlayerPrefs.GetInt("CAR5") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 4) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the fifth model stays visible for index 4.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(true);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 5 uses key "CAR6", tag CAR_6_PRICE, model CAR6, price 4300 and choice value 5.
		if (CAR_SELECTOR == 5) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 5) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR6") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(true);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
							
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 4300) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 4300) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 5000 becomes 700 and CAR6 becomes 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4300);
							PlayerPrefs.SetInt("CAR6", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 5; a click on the select button stores 5.
			if (PlayerPrefs.GetInt("CAR6") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 5);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}
					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);	
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 5 & PlayerPrefs.GetInt("CAR6") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 5) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the sixth model stays visible for index 5.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(true);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 6 uses key "CAR7", tag CAR_7_PRICE, model CAR7, price 4800 and choice value 6.
		if (CAR_SELECTOR == 6) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 6) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR7") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(true);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 4800) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 4800) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 4800 leaves 0 and unlocks the car.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 4800);
							PlayerPrefs.SetInt("CAR7", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 6; a click on the select button stores 6.
			if (PlayerPrefs.GetInt("CAR7") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 6);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 6 & PlayerPrefs.GetInt("CAR7") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 6) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the seventh model stays visible for index 6.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(true);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 7 uses key "CAR8", tag CAR_8_PRICE, model CAR8, price 5500 and choice value 7.
		if (CAR_SELECTOR == 7) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 7) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR8") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(true);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 5500) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 5500) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 6000 becomes 500 and CAR8 becomes 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 5500);
							PlayerPrefs.SetInt("CAR8", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 7; a click on the select button stores 7.
			if (PlayerPrefs.GetInt("CAR8") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 7);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 7 & PlayerPrefs.GetInt("CAR8") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 7) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the eighth model stays visible for index 7.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(true);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 8 uses key "CAR9", tag CAR_9_PRICE, model CAR9, price 6200 and choice value 8.
		if (CAR_SELECTOR == 8) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 8) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR9") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(true);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);	
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 6200) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 6200) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 7000 becomes 800 and CAR9 becomes 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6200);
							PlayerPrefs.SetInt("CAR9", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 8; a click on the select button stores 8.
			if (PlayerPrefs.GetInt("CAR9") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 8);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 8 & PlayerPrefs.GetInt("CAR9") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 8) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the ninth model stays visible for index 8.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(true);
			CAR10.SetActive(false);
			CAR11.SetActive(false);
		}
		
		// Index 9 uses key "CAR10", tag CAR_10_PRICE, model CAR10, price 6800 and choice value 9.
		if (CAR_SELECTOR == 9) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 9) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR10") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(true);	
				CAR_11_PRICE.SetActive(false);	
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 6800) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 6800) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 10000 becomes 3200 and CAR10 becomes 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 6800);
							PlayerPrefs.SetInt("CAR10", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 9; a click on the select button stores 9.
			if (PlayerPrefs.GetInt("CAR10") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 9);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 9 & PlayerPrefs.GetInt("CAR10") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 9) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the tenth model stays visible for index 9.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(true);
			CAR11.SetActive(false);
		}
		
		// Index 10, the highest the right arrow allows, uses key "CAR11", tag CAR_11_PRICE, model
		// CAR11, price 7500 and choice value 10.
		if (CAR_SELECTOR == 10) {
			CAR_SELECTED.SetActive(false);
			if (PlayerPrefs.GetInt("SELECT_CAR") == 10) {
				CAR_SELECTED.SetActive(true);
			}
			//ПОКУПКА ТАЧКИ
			if (PlayerPrefs.GetInt("CAR11") == 1) {
				
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(true);	
				
				CAR_LOCK.SetActive(true);
				CAR_BUY.SetActive(true);
				if (PlayerPrefs.GetInt("MONEY") < 7500) {
					CAR_BUY.renderer.material.color = Color.gray;	
				}
				if (PlayerPrefs.GetInt("MONEY") >= 7500) {
				if (Input.GetMouseButtonUp(0)) {
					Ray CAR_BUY_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(CAR_BUY_Ray,out hit))
					{       
						if (hit.collider.gameObject == CAR_BUY) {
							AudioSource.PlayClipAtPoint(COINS, new Vector3(-5, 3, -4));
							// Example: MONEY 7600 becomes 100 and CAR11 becomes 0.
							PlayerPrefs.SetInt("MONEY", PlayerPrefs.GetInt("MONEY") - 7500);
							PlayerPrefs.SetInt("CAR11", 0);
						}
					}
				}
				CAR_BUY.renderer.material.color = Color.white;	
				}
				CAR_SELECT.SetActive(false);
			}
			// Owned branch for index 10; a click on the select button stores 10.
			if (PlayerPrefs.GetInt("CAR11") == 0) {
				if (Input.GetMouseButtonUp(0)) {
					Ray TYPE_SELECT_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast(TYPE_SELECT_Ray, out hit))
					{       
						if (hit.collider.gameObject == CAR_SELECT) {
							PlayerPrefs.SetInt("SELECT_CAR", 10);
							AudioSource.PlayClipAtPoint(Click, new Vector3(-5, 3, -4));
						}

					}
				}
				CAR_LOCK.SetActive(false);
				CAR_2_PRICE.SetActive(false);
				CAR_3_PRICE.SetActive(false);
				CAR_4_PRICE.SetActive(false);
				CAR_5_PRICE.SetActive(false);	
				CAR_6_PRICE.SetActive(false);	
				CAR_7_PRICE.SetActive(false);	
				CAR_8_PRICE.SetActive(false);	
				CAR_9_PRICE.SetActive(false);	
				CAR_10_PRICE.SetActive(false);	
				CAR_11_PRICE.SetActive(false);
				CAR_BUY.SetActive(false);
				CAR_SELECT.SetActive(true);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") != 10 & PlayerPrefs.GetInt("CAR11") == 0) {
				CAR_SELECT.SetActive(true);
				CAR_SELECTED.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SELECT_CAR") == 10) {
				CAR_SELECTED.SetActive(true);		
				CAR_SELECT.SetActive(false);
			}
			
			// Only the last model stays visible for index 10.
			CAR1.SetActive(false);
			CAR2.SetActive(false);
			CAR3.SetActive(false);
			CAR4.SetActive(false);
			CAR5.SetActive(false);
			CAR6.SetActive(false);
			CAR7.SetActive(false);
			CAR8.SetActive(false);
			CAR9.SetActive(false);
			CAR10.SetActive(false);
			CAR11.SetActive(true);
		}
		
		
		//Кнопка в меню		
		if (Input.GetMouseButtonUp(0)) {
			Ray Back_Ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(Back_Ray,out hit))
		{       
			if (hit.collider.gameObject == BAck_To_Menu) {
				// This click plays at a different world point from the garage's other clicks.
				AudioSource.PlayClipAtPoint(Click, new Vector3(-0, 1, -10));
			 // Loads the scene named "Menu". CAR_SELECTOR keeps its value through the load, but
			 // Start resets it to 0 on the next visit.
			 Application.LoadLevel("Menu");
		}

		}
		}
	}

	
}
