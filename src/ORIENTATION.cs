/*
 * Runs the timed checkpoint mode when Menu.ORIENT_MODE is 1. Start resets the shared static
 * counters, hides the reload button and shows one of eleven CHOOSE objects at random. Update turns
 * checkpoint hits reported through Checkpoint.OP into increments of CH and hides the four flags in
 * turn. Checkpoint.CHECK starts a 3:30 countdown. If the clock runs out TIME_OUT is set and the
 * time-out screen appears; if CH reaches 4 the win screen appears. PAUSE reads CH and TIME_OUT to
 * block pausing while either screen is up, and OnGUI draws the clock plus a full-screen box during
 * a reload.
 */
using UnityEngine;

public class ORIENTATION : MonoBehaviour {
	public GameObject RELOAD;
	public static int CHECK;
	/// <summary>
	/// Set to 1 once the win screen is first shown and reset to 0 in Start; the money itself is
	/// only added when win_ok is clicked.
	/// </summary>
	public static int MONEY_ADD;
	
	private int rands;
	
	RaycastHit hit;
	
	public GameObject win_img;
	public Sprite win_img_rus;
	
	public GameObject win_ok;
	
	public GameObject SOUND;
	public GameObject flag;
	public GameObject flag1;
	public GameObject flag2;
	public GameObject flag3;
	
	public GameObject CHOOSE1;
	public GameObject CHOOSE2;
	public GameObject CHOOSE3;
	public GameObject CHOOSE4;
	public GameObject CHOOSE5;
	public GameObject CHOOSE6;
	public GameObject CHOOSE7;
	public GameObject CHOOSE8;
	public GameObject CHOOSE9;
	public GameObject CHOOSE10;
	public GameObject CHOOSE11;
	private int SHOW_TIMES;
	public GameObject EXIT_TIMEOUT;
	public GameObject SHOW_TIMEOUT;
	public Sprite SHOW_TIMEOUT_RUS;
	/// <summary>
	/// Becomes 1 when the countdown ends in orientation mode; PAUSE also reads it to hide the truck
	/// and block pausing.
	/// </summary>
	public static int TIME_OUT;
	/// <summary>
	/// Number of checkpoints reached this run; 4 means every flag is taken and the win screen
	/// shows.
	/// </summary>
	public static int CH;
	
	public int minute;
	public float second;
	public GUIText ORIENTTIME_GUI;
	public int SOBRANO;
	
	public GameObject camera;
	
	public GUISkin main;
	public GUISkin main_rus;
	
	
	
	/// <summary>
	/// Set to 1 just before a reload so OnGUI covers the screen while the scene loads.
	/// </summary>
	private int LOADING;

	void OnGUI() 
	{
		// Clock text is "0:0", the minute, then whole seconds with a leading zero under ten; for
		// example minute 2 and second 7.6 give "0:02:07".
		if (second > 10) 
		{
			ORIENTTIME_GUI.guiText.text = ("0:0" + minute + ":" + (int)second);
		}
		
		if (second <10) 
		{
			ORIENTTIME_GUI.guiText.text = ("0:0" + minute + ":0" + (int)second);
		}	
		
		
		if (LOADING == 1)
		{
			
			// The skin follows the LANGUAGE preference, where 0 selects main and 1 selects
			// main_rus.
			if (PlayerPrefs.GetInt ("LANGUAGE") == 0) 
			{
				GUI.skin = main;
				
			}
			if (PlayerPrefs.GetInt ("LANGUAGE") == 1) 
			{
				GUI.skin = main_rus;
				
			}
			
			GUI.Box(new Rect(0, 0,Screen.width, Screen.height),string.Empty ,"Box");
		}
		
	}
	
	void Start () 
	{
		// Static fields keep their values across scene loads, so each run clears the counters it
		// relies on here.
		LOADING = 0;
		RELOAD.SetActive (false);
		camera.GetComponent<GUILayer>().enabled = true;
		CH = 0;
		DOSTAVKA_MODE.DOST = 0;
		
		if (PlayerPrefs.GetInt ("LANGUAGE") == 1) 
		{
			SHOW_TIMEOUT.GetComponent<SpriteRenderer>().sprite = SHOW_TIMEOUT_RUS;
			win_img.GetComponent<SpriteRenderer>().sprite = win_img_rus;
			
		}
				SHOW_TIMES = 0;
				ORIENTATION.CHECK = 0;
				ORIENTATION.MONEY_ADD = 0;
				SOUND.SetActive(false);
		
				SOBRANO = 0;
				TIME_OUT = 0;
		
				if (Menu.ORIENT_MODE == 1)
				{
					CHOOSE1.SetActive (false);
					CHOOSE2.SetActive(false);
					CHOOSE3.SetActive(false);
					CHOOSE4.SetActive(false);
					CHOOSE5.SetActive(false);
					CHOOSE6.SetActive(false);
					CHOOSE7.SetActive(false);
					CHOOSE8.SetActive(false);
					CHOOSE9.SetActive(false);
					CHOOSE10.SetActive(false);
					CHOOSE11.SetActive(false);
					
					// Integer Random.Range excludes its upper bound, so rands is 1 to 11, and
					// exactly one of the eleven objects hidden above is shown again.
					rands = Random.Range (1, 12);
					
					if (rands == 1)
					{
						CHOOSE1.SetActive (true);	
					}
					if (rands == 2)
					{
						CHOOSE2.SetActive (true);	
					}
					if (rands == 3)
					{
						CHOOSE3.SetActive (true);	
					}
					if (rands == 4)
					{
						CHOOSE4.SetActive (true);	
					}
					if (rands == 5)
					{
						CHOOSE5.SetActive (true);	
					}
					if (rands == 6)
					{
						CHOOSE6.SetActive (true);	
					}
					if (rands == 7)
					{
						CHOOSE7.SetActive (true);	
					}
					if (rands == 8)
					{
						CHOOSE8.SetActive (true);	
					}
					if (rands == 9)
					{
						CHOOSE9.SetActive (true);	
					}
					if (rands == 10)
					{
						CHOOSE10.SetActive (true);	
					}
					if (rands == 11)
					{ 
						CHOOSE11.SetActive (true);	
					}
				}
		
		
				
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		// These checks run only every 20th frame. OP is cleared after each count, so CH rises by
		// at most one per check.
		if (Time.frameCount % 20 == 0)
		{
			if (!CarChange.selectScreen && SHOW_TIMES == 0)
			{
				ORIENTTIME_GUI.guiText.enabled = true;
				SHOW_TIMES = 1;
			}
			
			if (Checkpoint.OP > 0)
			{
				CH++;
				Checkpoint.OP = 0;
			}
			
			// Only the flag for the current CH is hidden, so the flags go in order: flag at 1,
			// flag1 at 2, flag2 at 3, flag3 at 4.
			if (CH == 1)
			{
				flag.SetActive (false);
			}
			
			if (CH == 2)
			{
				flag1.SetActive (false);
			}
			if (CH ==3)
			{
				flag2.SetActive (false);
			}
			
			if (CH ==4)
			{
				flag3.SetActive (false);
			}
			
		}
		
		
		// The time-out screen is skipped while waterline.SHOW_WATER_LEVEl is 2. A click on RELOAD
		// reloads the current scene and ends Update. Otherwise every frame hides the clock, stops
		// the car, forces camera view 1 and shows the time-out sprite and reload button.
		if (TIME_OUT == 1 && Menu.ORIENT_MODE == 1 && waterline.SHOW_WATER_LEVEl != 2)
		{
			if (Input.GetMouseButtonUp(0)) 
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == RELOAD) 
				{
					LOADING = 1;
					
					// Only scene indexes 1, 2 and 3 are reloaded.
					if (Application.loadedLevel == 1)
					{
						Application.LoadLevel(1);
					}
					if (Application.loadedLevel == 2)
					{
						Application.LoadLevel(2);
					}
					if (Application.loadedLevel == 3)
					{
						Application.LoadLevel(3);
					}
					return;
				}
			}
			
			ORIENTTIME_GUI.guiText.enabled = false;
			camera.GetComponent<GUILayer>().enabled = false;
					CarControllerV2.canControls = 1;
					if (Input.GetMouseButtonUp(0)) 
					{
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == EXIT_TIMEOUT) 
						{
							// EXIT_TIMEOUT leads back to scene 0.
							Application.LoadLevel (0);
							return;
						}
					}
					
					SmenaKamera.VIEW = 1;
					CarControllerV2.Speed = 0;
					SHOW_TIMEOUT.SetActive (true);
					RELOAD.SetActive (true);
		}
		
		if (Menu.ORIENT_MODE == 1)
		{
			// CHECK works as a one-shot signal: it is cleared as soon as the clock is set to 3
			// minutes 30 seconds.
			if (Checkpoint.CHECK == 1)
			{
				Checkpoint.CHECK = 0;
				minute = 3;
				second = 30;
			}
			
			// The countdown only runs before all four checkpoints are reached and while the car
			// select screen is closed.
			if (CH < 4 && !CarChange.selectScreen)
			{
				if (CarChange.SHOW_FLAG == 1)
				{
					// Moving SHOW_FLAG from 1 to 2 makes the flags appear once after car selection
					// instead of every frame.
					CarChange.SHOW_FLAG = 2;
					flag.SetActive(true);
					flag1.SetActive(true);
					flag2.SetActive(true);
					flag3.SetActive(true);	
				}
				
				
				// A minute is borrowed when under a second remains; for example, 1:00.4 becomes
				// 0:59.
				if (second < 1 && minute > 0)
				{
					minute -= 1;
					second = 59;
				}
				
			// Time runs down by frame time and stands still while paused or on the select screen.
			if (second > 0 && !CarChange.selectScreen && !PAUSE.PAUSES)
				{
					second -= Time.deltaTime;
				}
				
				// Time-out triggers when under one second is left in the last minute.
				if (minute == 0 && second < 1)
				{
					ORIENTATION.TIME_OUT = 1;
				}
			}
			
			if (CH == 4 && waterline.SHOW_WATER_LEVEl != 2)
			{
				ORIENTTIME_GUI.guiText.enabled = false;
				camera.GetComponent<GUILayer>().enabled = false;
				
				CarControllerV2.canControls = 1;
				SmenaKamera.VIEW = 1;
				
				if (ORIENTATION.MONEY_ADD == 0 && Menu.ORIENT_MODE == 1)
				{
					ORIENTATION.MONEY_ADD = 1;
					
				}
				SOUND.SetActive (true);
				if (Input.GetMouseButtonUp(0)) 
				{
					Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == win_ok) 
					{
						// Winning adds 500 to the saved MONEY and returns to scene 0; the return
						// skips the rest of this frame.
						PlayerPrefs.SetInt ("MONEY", (PlayerPrefs.GetInt ("MONEY") + 500));
						
						Application.LoadLevel (0);
						return;
					}
				}
				win_img.SetActive (true);
			}
		}
	}
	
	
} 
