/*
 * Pauses and resumes the game by setting the shared static PAUSES and Time.timeScale. Pausing
 * starts from Escape or a click on pause_button, but only when no result screen is up. Every 20
 * frames Update shows or hides the pause button, MOBILE_GUI and the truck according to car
 * selection and orientation-mode state. While paused, clicks are raycast against the radio, quit,
 * restart and return objects. Other scripts read PAUSES to ignore their own clicks during a pause.
 */
using UnityEngine;

public class PAUSE : MonoBehaviour 
{
	/// <summary>
	/// Static and never reset in Start, so every exit from the pause menu clears it before loading
	/// or resuming.
	/// </summary>
	public static bool PAUSES = false;
	public GameObject pause_logo;
	public Sprite pause_logo_RUS;
	public GameObject pause_button;
	RaycastHit hit;
	public GameObject return_button;
	public GameObject restart_button;
	public GameObject quit_button;
	
	public GUISkin main;
	public GUISkin main_rus;
	
	private int LOADING;
	
	public GameObject radio;
	/// <summary>
	/// True means the main camera's AudioSource is muted; being static, the choice outlives scene
	/// loads.
	/// </summary>
	public static bool radio_control;
	
	public GameObject MOBILE_GUI;
	public GameObject TRUECKMESH;
	
	
	void Start()
	{
		LOADING = 0;
		if (PlayerPrefs.GetInt ("LANGUAGE") == 1) 
		{
			
			pause_logo.GetComponent<SpriteRenderer>().sprite = pause_logo_RUS;
		}
	}
	
	
	void OnGUI() 
	{
		if (LOADING == 1)
		{
			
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
	
	
	// Update is called once per frame
	void Update () 
	{
		
		// Escape pauses only when no result screen from any mode (delivery, orientation, parking,
		// finish line, career time-out, water, lost cargo) is showing; the same list guards the pause
		// button below.
		if (Input.GetKeyUp(KeyCode.Escape) && !CarChange.selectScreen && DOSTAVKA_MODE.CH != 4 && ORIENTATION.CH != 4 && Parkovka.PARK_FAILED == 0 && park_check.FINISH_PARK == 0 && DOSTAVKA_MODE.TIME_OUT == 0 && ORIENTATION.TIME_OUT == 0 && CheckFinish.FINISH_LINE == 0 && CARRER_MODE.TIME_OUT == 0 && waterline.SHOW_WATER_LEVEl != 2 && proverkaGRUZ.LOST == 0)
		{
			PAUSES = true;
			// The radio toggle is shown only when the SOUND_RADIO preference is 1.
			if (PlayerPrefs.GetInt("SOUND_RADIO") == 0)
			{
				radio.SetActive(false);
			}
			if (PlayerPrefs.GetInt("SOUND_RADIO") == 1)
			{
				radio.SetActive(true);
			}
			
			MOBILE_GUI.SetActive(false);
			
			pause_logo.SetActive (true);
			// A time scale of 0 freezes physics and deltaTime-based timers, but Update and mouse
			// input keep running, which lets the pause-menu clicks below work.
			Time.timeScale = 0;
		}
		
		
		// Later checks override earlier ones in the same pass; during an orientation time-out,
		// MOBILE_GUI is switched on by the select-screen check and then off again.
		if (Time.frameCount % 20 == 0)
		{
			if (!PAUSES)
			{
				pause_button.SetActive (true);
			}
			
			if (CarChange.selectScreen)
			{
				pause_button.SetActive (false);
				MOBILE_GUI.SetActive(false);
			}
			
			if (!CarChange.selectScreen && !PAUSES)
			{
				MOBILE_GUI.SetActive(true);
				pause_button.SetActive (true);
			}
			if (ORIENTATION.TIME_OUT == 1 && Menu.ORIENT_MODE == 1)
			{
				TRUECKMESH.SetActive (false);
				MOBILE_GUI.SetActive(false);
			}
			
			// Checkpoint.SOBR reaching 4 in orientation mode also hides the truck and the mobile
			// controls.
			if (Checkpoint.SOBR == 4 && Menu.ORIENT_MODE == 1)
			{
				TRUECKMESH.SetActive (false);
				MOBILE_GUI.SetActive(false);
				
			}
			
			if (ORIENTATION.TIME_OUT == 1 && Menu.ORIENT_MODE == 1)
			{
				MOBILE_GUI.SetActive(false);
			}
		}
		
		if (Input.GetMouseButtonUp(0) && PAUSES == true)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == radio) 
			{
				// Each click flips the mute state and greys the radio while muted.
				radio_control = !radio_control;
				if (!radio_control)
				{
					Camera.main.GetComponent<AudioSource>().mute = false;
					radio.renderer.material.color = Color.white;
				}
				if (radio_control)
				{
					Camera.main.GetComponent<AudioSource>().mute = true;
					radio.renderer.material.color = Color.gray;
					
				}
				
			} 
			
		}
		
		
		
		if (Input.GetMouseButtonUp(0)  && PAUSES == true) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == quit_button) 
			{
				pause_logo.SetActive (false);
				PAUSES = false;
				// Time scale is restored before loading, because it is a global setting that a
				// scene load does not reset.
				Time.timeScale = 1;
				MOBILE_GUI.SetActive(true);
				Application.LoadLevel("Menu");
			}
		}
		
		if (Input.GetMouseButtonUp(0)  && PAUSES == true) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == restart_button) 
			{
				pause_logo.SetActive (false);
				PAUSES = false;
				Time.timeScale = 1;
				MOBILE_GUI.SetActive(true);
				// Makes OnGUI draw the full-screen box while the same scene index, 1 to 3,
				// reloads.
				LOADING = 1;
				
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
				
			}
		}
		
		if (Input.GetMouseButtonUp(0)  && PAUSES == true) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == return_button) 
			{
				pause_logo.SetActive (false);
				PAUSES = false;
				Time.timeScale = 1;
				MOBILE_GUI.SetActive(true);
				// Ending Update here keeps the click that resumed play from also being tested
				// against pause_button below.
				return;
			}
		}
		
		if(Input.GetMouseButtonUp(0) && !CarChange.selectScreen && DOSTAVKA_MODE.CH != 4 && ORIENTATION.CH != 4 && Parkovka.PARK_FAILED == 0 && park_check.FINISH_PARK == 0  && DOSTAVKA_MODE.TIME_OUT == 0 && ORIENTATION.TIME_OUT == 0 && CheckFinish.FINISH_LINE == 0 && CARRER_MODE.TIME_OUT == 0 && waterline.SHOW_WATER_LEVEl != 2 && proverkaGRUZ.LOST == 0)
		{	
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == pause_button) 
			{
				PAUSES = true;
				if (PlayerPrefs.GetInt("SOUND_RADIO") == 0)
				{
					radio.SetActive(false);
				}
				if (PlayerPrefs.GetInt("SOUND_RADIO") == 1)
				{
					radio.SetActive(true);
				}
				
				MOBILE_GUI.SetActive(false);
				
				
				
				pause_logo.SetActive (true);
				Time.timeScale = 0;
			}
		}
		
		
	}
	
	
}
