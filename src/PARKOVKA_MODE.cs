/*
 * Runs the end of a parking round. On start it localizes the result sprites and, in parking mode,
 * shows one of five spots chosen by Menu.RAND_PARKING. Each frame it reads flags that other
 * scripts share through statics: a collision failure shows a failed panel with reload and OK
 * buttons, and a finished park shows a win panel. Clicks are resolved by raycasting from the main
 * camera onto those objects.
 */
using UnityEngine;

public class PARKOVKA_MODE : MonoBehaviour {
	
	public GameObject RELOAD ;
	public Sprite win_img_rus;
	public Sprite failed_img_rus;
	RaycastHit hit;
	public static int MONEY_ADDS ;
	public GameObject SOUND ;
		
	public GameObject win_ok ;
	public GameObject win_img ;
	
	
	public GameObject failed_ok;
	public GameObject win_failed;
	
	public static int HH ;
	
	public GameObject camera ;
	
	public static int PARKOVKA_MODES ;
	public GameObject CHOOSE_PARK1 ;
	public GameObject CHOOSE_PARK2 ;
	public GameObject CHOOSE_PARK3 ;
	public GameObject CHOOSE_PARK4 ;
	public GameObject CHOOSE_PARK5 ;

	public GUISkin main;
	public GUISkin main_rus;
	
	/// <summary>
	/// Set to 1 just before a reload; while it is 1, OnGUI covers the screen with a box in the skin
	/// for the saved language (0 or 1).
	/// </summary>
	int LOADING ;
	
	void OnGUI()
	{	if ( LOADING == 1)
		{	if ( PlayerPrefs.GetInt( "LANGUAGE" ) == 0 )
			{GUI.skin = main ;}
			if ( PlayerPrefs.GetInt( "LANGUAGE" ) == 1)
			{GUI.skin = main_rus ;}
			GUI.Box( new Rect(0,0,Screen.width, Screen.height), "", "Box") ;
		}
	}
	
	void Start () {
		LOADING = 0 ;
		
		RELOAD.SetActive( false ) ;
		if ( PlayerPrefs.GetInt( "LANGUAGE" ) == 1 )
		{win_img.GetComponent<SpriteRenderer>().sprite = win_img_rus ;
		 win_failed.GetComponent<SpriteRenderer>().sprite = failed_img_rus ;}
		
		// All five spots are hidden first, so a RAND_PARKING outside 1 to 5 leaves none visible.
		if ( PARKOVKA_MODE.PARKOVKA_MODES == 1 )
		{ 
			CHOOSE_PARK1.SetActive( false ) ;
			CHOOSE_PARK2.SetActive( false ) ;
			CHOOSE_PARK3.SetActive( false ) ;
			CHOOSE_PARK4.SetActive( false ) ;
			CHOOSE_PARK5.SetActive( false ) ;
			if ( Menu.RAND_PARKING == 1 )
			{CHOOSE_PARK1.SetActive( true ) ;}
			if ( Menu.RAND_PARKING == 2 )
			{CHOOSE_PARK2.SetActive( true ) ;}
			if ( Menu.RAND_PARKING == 3 )
			{CHOOSE_PARK3.SetActive( true ) ;}
			if ( Menu.RAND_PARKING == 4 )
			{CHOOSE_PARK4.SetActive( true ) ;}
			if ( Menu.RAND_PARKING == 5 )
			{CHOOSE_PARK5.SetActive( true ) ;}
		}	
	}
	
	
	void Update () {
	
		// A failure counts only while the park is unfinished, so a finished park takes precedence
		// over a collision; a water level of 2 suppresses both panels.
		if ( Parkovka.PARK_FAILED == 1 & park_check.FINISH_PARK == 0 & waterline.SHOW_WATER_LEVEl != 2)
		{SmenaKamera.VIEW = 1 ;
		 camera.GetComponent<GUILayer>().enabled = false ;
		 RELOAD.SetActive( true ) ;
		if (Input.GetMouseButtonUp (0)) {														
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);						
            if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == RELOAD) {	
				LOADING = 1 ;
				// Reloads the current scene, but only for scene indices 1 to 3.
				if ( Application.loadedLevel == 1 )
				{Application.LoadLevel(1) ;}
				if ( Application.loadedLevel == 2 )
				{Application.LoadLevel(2) ;}
				if ( Application.loadedLevel == 3 )
				{Application.LoadLevel(3) ;}
				
				return ;
				}
			}	
		
		
		SmenaKamera.VIEW = 1 ;
		if (Input.GetMouseButtonUp (0)) {													
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);						
            if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == failed_ok) {	
				Application.LoadLevel( 0 ) ;
			return ;}}	
		
		win_failed.SetActive( true ) ;}
		
		if ( park_check.FINISH_PARK == 1 & waterline.SHOW_WATER_LEVEl != 2)
		{camera.GetComponent<GUILayer>().enabled = false ;
			SOUND.SetActive( true ) ;
		 SmenaKamera.VIEW = 1 ;
		if (Input.GetMouseButtonUp (0)) {														
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);						
            if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == win_ok) {	
				if ( MONEY_ADDS == 0 )
				{MONEY_ADDS = 1 ;}
				// Each win click adds 200 to the saved MONEY total (300 becomes 500) before
				// returning to scene 0.
				PlayerPrefs.SetInt( "MONEY", PlayerPrefs.GetInt ( "MONEY" ) + 200 ) ;
				Application.LoadLevel( 0 ) ;
				return ;
				}
			}	
		win_img.SetActive( true ) ;}
	}
}
