/*
 * Runs a timed career race scene. Start resets the shared finish and time-out flags, turns on the
 * race object picked by the career mode and race number, and sets a countdown limit. Update counts
 * that limit down on each unpaused frame; when it runs out, TIME_OUT is raised and a time-out
 * screen offers a reload of the same scene or a return to scene 0. If CheckFinish.FINISH_LINE
 * becomes 1 first, the HUD and controls are shut off and a win image is shown. Clicking its OK
 * object adds a money reward in PlayerPrefs, advances the stored career step and loads the
 * "Career" scene. OnGUI draws the remaining time and, while a reload is pending, a full-screen
 * box.
 */
using UnityEngine;

public class CARRER_MODE : MonoBehaviour {
	
	/// <summary>
	/// Click target shown only after a time-out; clicking it reloads the current scene. Start hides
	/// it.
	/// </summary>
	public GameObject RELOAD;
	/// <summary>
	/// One-shot guard for the win reward: 0 until a reward branch runs, then 1 for the rest of this
	/// scene, so later branches in the same pass cannot pay again. Only Start resets it.
	/// </summary>
	private int GET_MONEY;
	
	/// <summary>
	/// Race objects 1 to 17: Start activates the one matching the current race number and leaves
	/// the rest as they are in the scene.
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
	/// <summary>
	/// Active only when Career.CARRER_MODE is above 0, so a non-career run of this scene hides it.
	/// </summary>
	public GameObject CARRER_TRACK;
	/// <summary>
	/// Hidden once the race ends by finish or by time-out, so touch controls stop showing over the
	/// result screens.
	/// </summary>
	public GameObject MOBILEGUI;
	
	/// <summary>
	/// Shown every frame once the finish line is reached; its sprite is swapped for win_img_rus in
	/// Start when the language setting is 1.
	/// </summary>
	public GameObject win_img;
	public Sprite win_img_rus;
	/// <summary>
	/// The collider hit by a raycast from a mouse-up on the win screen; hitting it pays the reward
	/// and leaves the scene.
	/// </summary>
	public GameObject win_ok;
	
	public Sprite SHOW_TIMEOUT_RUS;
	
	/// <summary>
	/// Time-out image shown while TIME_OUT is 1; ok_exit is the click target on it that returns to
	/// scene 0.
	/// </summary>
	public GameObject SHOW_TIMEOUT;
	public GameObject ok_exit;
	
	/// <summary>
	/// Static, so other scripts can read it; 0 while racing, set to 1 by the countdown in Update
	/// and put back to 0 in Start.
	/// </summary>
	public static int TIME_OUT;
	
	/// <summary>
	/// Whole minutes left on the countdown; set per race in Start and lowered by one on each
	/// rollover in Update.
	/// </summary>
	public int minute;
	/// <summary>
	/// Seconds left within the current minute, as a float lowered by Time.deltaTime; OnGUI shows it
	/// truncated to an int.
	/// </summary>
	public float second;
	
	/// <summary>
	/// Timer text element; OnGUI enables it and writes the time, and Update disables it once the
	/// race ends.
	/// </summary>
	public GUIText RACE_TIME_GUI;
	/// <summary>
	/// Camera whose GUILayer draws legacy GUIText elements; it is enabled in Start and disabled
	/// when the race ends, hiding those elements together.
	/// </summary>
	public GameObject camera;
	
	/// <summary>
	/// main is used for language 0 and main_rus for language 1 when the loading box is drawn.
	/// </summary>
	public GUISkin main;
	public GUISkin main_rus;
	
	/// <summary>
	/// Set to 1 when RELOAD is clicked, so OnGUI covers the screen while the scene reloads; Start
	/// sets it back to 0.
	/// </summary>
	private int LOADING;
	
	/// <summary>
	/// Shared raycast result written by every click test in Update.
	/// </summary>
	private RaycastHit hit;
	
	/// <summary>
	/// Runs during the immediate-mode GUI pass, separate from Update, and only renders: it never
	/// changes the timer or the flags.
	/// </summary>
	void OnGUI () {
		// Shown only in career mode and outside the car selection screen; the text keeps its last
		// value whenever neither branch below matches.
		if(!CarChange.selectScreen && Career.CARRER_MODE  > 0)
		{
			RACE_TIME_GUI.guiText.enabled = true;
			// Above 10 seconds no padding is needed: minute 2 and second 31.7 give "0:02:31".
			if(second > 10)
			{
				RACE_TIME_GUI.guiText.text = "0:0"+minute+":"+(int)second;
			}
			
			// Below 10 seconds a zero is added before the seconds: minute 1 and second 5.3 give
			// "0:01:05".
			if(second < 10)
			{
				RACE_TIME_GUI.guiText.text = "0:0"+minute+":0"+(int)second;
			}
		}
		
		// Drawn after the RELOAD click, while the scene is being loaded again.
		if(LOADING == 1)
		{
			if(PlayerPrefs.GetInt("LANGUAGE") == 0)
			{
				GUI.skin = main;
			}
			if(PlayerPrefs.GetInt("LANGUAGE") == 1)
			{
				GUI.skin = main_rus;
			}
			// An empty box spanning the whole screen in the skin's "Box" style hides the race
			// while loading.
			GUI.Box(new Rect((0),(0),Screen.width,Screen.height),string.Empty,"Box");
		}
	}

	// Use this for initialization
	void Start () {
	
	// Start puts the scene back into its racing state, since the flags it resets are also read by
	// Update and OnGUI.
	RELOAD.SetActive(false);
	// Restores the GUILayer that Update turns off on the result screens.
	camera.GetComponent<GUILayer>().enabled = true;
	LOADING = 0;
		
	// Language 1 swaps the time-out and win sprites; any other value keeps the sprites assigned in
	// the scene.
	if(PlayerPrefs.GetInt("LANGUAGE") == 1)
	{
		SHOW_TIMEOUT.GetComponent<SpriteRenderer>().sprite = SHOW_TIMEOUT_RUS;
		win_img.GetComponent<SpriteRenderer>().sprite = win_img_rus;
	}
		
		
		// FINISH_LINE is static and would otherwise carry its value over from the previous race
		// and fire the win screen right away.
		CheckFinish.FINISH_LINE = 0;
		// GET_MONEY and TIME_OUT are reset here, so each loaded race can pay out once and starts
		// without a time-out.
		GET_MONEY = 0;
		
		TIME_OUT = 0;
		
		// Any mode above 0 shows the career track and mode 0 hides it; negative modes match
		// neither test and leave it as placed in the scene.
		if(Career.CARRER_MODE > 0)
		{
			CARRER_TRACK.SetActive(true);
		}
	
		if(Career.CARRER_MODE == 0)
		{
			CARRER_TRACK.SetActive(false);
		}
			// The three mode blocks read separate static classes (Career, Career2, Career3) for
			// the mode and race number. Each race number enables one RACE object and sets its time
			// limit.
			if(Career.CARRER_MODE == 1){
				if(Career.CARRER_RACE == 1)
				{
					RACE1.SetActive(true);
					minute = 2;
					// Limits carry one extra second, so the display starts at m:01 and then passes
					// m:00. With the rollover in Update, 2:01 gives a bit under two minutes of
					// unpaused racing.
					second = 01;
				}
			
				if(Career.CARRER_RACE == 2)
				{
					RACE2.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career.CARRER_RACE == 3)
				{
					RACE3.SetActive(true);
					minute = 1;
					second = 41;
				}
				if(Career.CARRER_RACE == 4)
				{
					RACE4.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career.CARRER_RACE == 5)
				{
					RACE5.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career.CARRER_RACE == 6)
				{
					RACE6.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career.CARRER_RACE == 7)
				{
					RACE7.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career.CARRER_RACE == 8)
				{
					RACE8.SetActive(true);
					minute = 2;
					second = 11;
				}
				if(Career.CARRER_RACE == 9)
				{
					RACE9.SetActive(true);
					minute = 2;
					second = 21;
				}
				if(Career.CARRER_RACE == 10)
				{
					RACE10.SetActive(true);
					minute = 2;
					second = 41;
				}
				if(Career.CARRER_RACE == 11)
				{
					RACE11.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career.CARRER_RACE == 12)
				{
					RACE12.SetActive(true);
					minute = 2;
					second = 10;
				}
				if(Career.CARRER_RACE == 13)
				{
					RACE13.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career.CARRER_RACE == 14)
				{
					RACE14.SetActive(true);
					minute = 4;
					second = 31;
				}
				if(Career.CARRER_RACE == 15)
				{
					RACE15.SetActive(true);
					minute = 3;
					second = 51;
				}
				if(Career.CARRER_RACE == 16)
				{
					RACE16.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career.CARRER_RACE == 17)
				{
					RACE17.SetActive(true);
					minute = 5;
					second = 01;
				}
			}
		
			// Same race-to-object mapping as mode 1, but driven by Career2; the only limit that
			// differs is race 2, at 2:21 instead of 2:31.
			if(Career2.CARRER_MODE == 2){
				if(Career2.CARRER_RACE == 1)
				{
					RACE1.SetActive(true);
					minute = 2;
					second = 01;
				}
			
				if(Career2.CARRER_RACE == 2)
				{
					RACE2.SetActive(true);
					minute = 2;
					second = 21;
				}
				if(Career2.CARRER_RACE == 3)
				{
					RACE3.SetActive(true);
					minute = 1;
					second = 41;
				}
				if(Career2.CARRER_RACE == 4)
				{
					RACE4.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career2.CARRER_RACE == 5)
				{
					RACE5.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career2.CARRER_RACE == 6)
				{
					RACE6.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career2.CARRER_RACE == 7)
				{
					RACE7.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career2.CARRER_RACE == 8)
				{
					RACE8.SetActive(true);
					minute = 2;
					second = 11;
				}
				if(Career2.CARRER_RACE == 9)
				{
					RACE9.SetActive(true);
					minute = 2;
					second = 21;
				}
				if(Career2.CARRER_RACE == 10)
				{
					RACE10.SetActive(true);
					minute = 2;
					second = 41;
				}
				if(Career2.CARRER_RACE == 11)
				{
					RACE11.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career2.CARRER_RACE == 12)
				{
					RACE12.SetActive(true);
					minute = 2;
					second = 10;
				}
				if(Career2.CARRER_RACE == 13)
				{
					RACE13.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career2.CARRER_RACE == 14)
				{
					RACE14.SetActive(true);
					minute = 4;
					second = 31;
				}
				if(Career2.CARRER_RACE == 15)
				{
					RACE15.SetActive(true);
					minute = 3;
					second = 51;
				}
				if(Career2.CARRER_RACE == 16)
				{
					RACE16.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career2.CARRER_RACE == 17)
				{
					RACE17.SetActive(true);
					minute = 5;
					second = 01;
				}
			}
		
			// Driven by Career3; the race objects and time limits match mode 1 entry for entry.
			if(Career3.CARRER_MODE == 3){
				if(Career3.CARRER_RACE == 1)
				{
					RACE1.SetActive(true);
					minute = 2;
					second = 01;
				}
			
				if(Career3.CARRER_RACE == 2)
				{
					RACE2.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career3.CARRER_RACE == 3)
				{
					RACE3.SetActive(true);
					minute = 1;
					second = 41;
				}
				if(Career3.CARRER_RACE == 4)
				{
					RACE4.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career3.CARRER_RACE == 5)
				{
					RACE5.SetActive(true);
					minute = 2;
					second = 01;
				}
				if(Career3.CARRER_RACE == 6)
				{
					RACE6.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career3.CARRER_RACE == 7)
				{
					RACE7.SetActive(true);
					minute = 2;
					second = 31;
				}
				if(Career3.CARRER_RACE == 8)
				{
					RACE8.SetActive(true);
					minute = 2;
					second = 11;
				}
				if(Career3.CARRER_RACE == 9)
				{
					RACE9.SetActive(true);
					minute = 2;
					second = 21;
				}
				if(Career3.CARRER_RACE == 10)
				{
					RACE10.SetActive(true);
					minute = 2;
					second = 41;
				}
				if(Career3.CARRER_RACE == 11)
				{
					RACE11.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career3.CARRER_RACE == 12)
				{
					RACE12.SetActive(true);
					minute = 2;
					second = 10;
				}
				if(Career3.CARRER_RACE == 13)
				{
					RACE13.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career3.CARRER_RACE == 14)
				{
					RACE14.SetActive(true);
					minute = 4;
					second = 31;
				}
				if(Career3.CARRER_RACE == 15)
				{
					RACE15.SetActive(true);
					minute = 3;
					second = 51;
				}
				if(Career3.CARRER_RACE == 16)
				{
					RACE16.SetActive(true);
					minute = 3;
					second = 31;
				}
				if(Career3.CARRER_RACE == 17)
				{
					RACE17.SetActive(true);
					minute = 5;
					second = 01;
				}
			}
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Win path: reached only if the finish line was hit while TIME_OUT is still 0. The timer
		// block below also needs FINISH_LINE 0, so the clock freezes at the finish.
		if(CheckFinish.FINISH_LINE == 1 && Career.CARRER_MODE > 0 && TIME_OUT == 0)
		{
			
			// Shuts off the HUD layer, the touch controls and the timer text, so only the
			// world-space win objects stay visible.
			camera.GetComponent<GUILayer>().enabled = false;
			MOBILEGUI.SetActive(false);
			
			// canControls is set to 1 here and in the time-out path, the two places where the race
			// ends.
			CarControllerV2.canControls = 1;
			
			RACE_TIME_GUI.GetComponent<GUIText>().enabled = false;
			
			SmenaKamera.VIEW = 1;
			
			// A mouse-up is turned into a ray from the main camera; only a hit on the win_ok
			// collider acts.
			if(Input.GetMouseButtonUp(0))
				{
				
		       		Ray mclick = Camera.main.ScreenPointToRay(Input.mousePosition);
  
			 		if(Physics.Raycast(mclick,out hit))
					{
			   			// The reward depends on the stored progress count for the current mode,
			   			// not on the race just won.
			   			if(hit.collider.gameObject == win_ok)
						{
							// Mode 1 ladder: progress key "CARRER" from 0 to 16 pays 500, 1000,
							// 1200, 1500, 2000, 2500, 2800, 3000, 3500, 3800, 4000, 4500, 5000,
							// 5500, 6000, 6500, then 10000.
							if(Career.CARRER_MODE == 1)
							{
							// The ifs are not chained with else, so GET_MONEY is what stops the
							// next if from matching the step just written. For example, CARRER 2
							// pays 1200, stores 3, and the check for 3 is then skipped.
							if(PlayerPrefs.GetInt("CARRER") == 0 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							// MONEY is read and written back in one statement, adding to the
							// stored total.
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+500);
							PlayerPrefs.SetInt("CARRER",1);
							Application.LoadLevel("Career");
							}
							
							if(PlayerPrefs.GetInt("CARRER") == 1 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1000);
							PlayerPrefs.SetInt("CARRER",2);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER") == 2 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",3);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1200);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER") == 3 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",4);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 4 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",5);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 5 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",6);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 6 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",7);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2800);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 7 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",8);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 8 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",9);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 9 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",10);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3800);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 10 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",11);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 11 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",12);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 12 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",13);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 13 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",14);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 14 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",15);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 15 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",16);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER") == 16 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER",17);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+10000);
							Application.LoadLevel("Career");
							}
							}
							
							// Mode 2 ladder on key "CARRER2" pays more: 3500 at step 0 up to 13000
							// at step 16. This block reads Career.CARRER_MODE, while Start picks
							// its mode 2 race from Career2.
							if(Career.CARRER_MODE == 2){
							// At a stored value of 17 or more no branch in a ladder matches, so
							// nothing is paid and no scene is loaded.
							if(PlayerPrefs.GetInt("CARRER2") == 0 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3500);
							PlayerPrefs.SetInt("CARRER2",1);
							Application.LoadLevel("Career");
							}
							
							if(PlayerPrefs.GetInt("CARRER2") == 1 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4000);
							PlayerPrefs.SetInt("CARRER2",2);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER2") == 2 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",3);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4500);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER2") == 3 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",4);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 4 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",5);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 5 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",6);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 6 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",7);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 7 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",8);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+7000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 8 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",9);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+8000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 9 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",10);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+8500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 10 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",11);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+9000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 11 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",12);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+9500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 12 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",13);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+10000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 13 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",14);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+11000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 14 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",15);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+12000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 15 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",16);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+12500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER2") == 16 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER2",17);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+13000);
							Application.LoadLevel("Career");
							}
							}
							
							// Mode 3 ladder on key "CARRER3" uses the same amounts as mode 1 and
							// its own progress count.
							if(Career.CARRER_MODE == 3){
							// Same pattern as the other ladders: pay, advance the key by one, then
							// load "Career".
							if(PlayerPrefs.GetInt("CARRER3") == 0 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+500);
							PlayerPrefs.SetInt("CARRER3",1);
							Application.LoadLevel("Career");
							}
							
							if(PlayerPrefs.GetInt("CARRER3") == 1 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1000);
							PlayerPrefs.SetInt("CARRER3",2);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER3") == 2 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",3);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1200);
							Application.LoadLevel("Career");
							}
						
							if(PlayerPrefs.GetInt("CARRER3") == 3 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",4);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+1500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 4 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",5);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 5 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",6);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 6 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",7);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+2800);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 7 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",8);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 8 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",9);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 9 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",10);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+3800);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 10 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",11);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 11 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",12);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+4500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 12 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",13);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 13 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",14);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+5500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 14 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",15);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6000);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 15 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",16);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+6500);
							Application.LoadLevel("Career");
							}
							if(PlayerPrefs.GetInt("CARRER3") == 16 && GET_MONEY == 0)
							{
							GET_MONEY = 1;
							PlayerPrefs.SetInt("CARRER3",17);
							PlayerPrefs.SetInt("MONEY",PlayerPrefs.GetInt("MONEY")+10000);
							Application.LoadLevel("Career");
							}
							}
							
							// Leaves Update after the win_ok click, skipping win_img and the
							// blocks below for this frame.
							return;
						}
					}
			
			}
			
			// Runs on every frame of the win state, including frames with no click.
			win_img.SetActive(true);
		}
		
	
		
		// Time-out path: entered only while the finish line has not been reached, and held each
		// frame while TIME_OUT stays 1.
		if(TIME_OUT == 1 && CheckFinish.FINISH_LINE == 0)
		{
		 RELOAD.SetActive(true);
		
		 if (Input.GetMouseButtonUp(0))
			{
				
		       Ray mclick = Camera.main.ScreenPointToRay(Input.mousePosition);
  
			 if(Physics.Raycast(mclick,out hit))
			 {
			   // RELOAD reloads the current scene, but only when its build index is 1, 2 or 3.
			   if(hit.collider.gameObject == RELOAD)
			   {
			   // Set before the load so OnGUI draws the covering box.
			   LOADING = 1;
				
				// Each branch passes on the index just read, so the scene that timed out is loaded
				// again.
				if(Application.loadedLevel == 1)
				{
					Application.LoadLevel(1);
				}
				if(Application.loadedLevel == 2)
				{
					Application.LoadLevel(2);
				}
				
				if(Application.loadedLevel == 3)
				{
					Application.LoadLevel(3);
				}
				return;
			   }
			 }
			}
			
			
			// The same HUD shutdown as the win path; it runs every frame of the time-out state.
			camera.GetComponent<GUILayer>().enabled = false;
			MOBILEGUI.SetActive(false);
			
			
			
			
			CarControllerV2.canControls = 1;
			
			RACE_TIME_GUI.GetComponent<GUIText>().enabled = false;
			
			// Shows the time-out image; its ok_exit object is tested by the second click check
			// below.
			SHOW_TIMEOUT.SetActive(true);
			
			
		 		// A second, separate click test in the same frame: a single ray can hit RELOAD or
		 		// ok_exit, so at most one of the two acts.
		 		if (Input.GetMouseButtonUp(0))
				{
				
		       		Ray mclick = Camera.main.ScreenPointToRay(Input.mousePosition);
  
			 		if(Physics.Raycast(mclick,out hit))
					{
			   			if(hit.collider.gameObject == ok_exit)
						{
							// Scene 0 is loaded and Update returns, skipping the camera and speed
							// reset below for that frame.
							Application.LoadLevel(0);
							return;
						}
					}
				}
				
				
			// Stops the car each frame it stays timed out, with the camera view fixed to 1.
			SmenaKamera.VIEW = 1;
			
			CarControllerV2.Speed = 0;
		}
		
		
		// Countdown runs only in career mode, outside car selection, before the finish and while
		// PAUSE.PAUSES is false.
		if(!CarChange.selectScreen && Career.CARRER_MODE > 0 && CheckFinish.FINISH_LINE == 0 && !PAUSE.PAUSES)
		{
			// Rollover: once seconds drop below 1 with minutes left, one minute is taken and
			// seconds reset to 59. Each later minute therefore lasts a little over 58 seconds of
			// play.
			if(second < 1 && minute > 0)
			{
				minute -= 1;
				second = 59;
			}
			
			// Seconds fall by the frame time only while above 0, so the value can end up slightly
			// below 0 but stops there.
			if(second > 0 && !CarChange.selectScreen)
			{
			second -= Time.deltaTime;
			}
			
			// At 0 minutes and under 1 second TIME_OUT becomes 1, which on the next frame enters
			// the time-out path above.
			if(minute == 0 && second < 1)
			{
				TIME_OUT = 1;
			}
		}
	
	}
}
