/*
 * Toggles windscreen wipers for the selected car when the player clicks a button object, switching
 * each wiper's Animator on or off. Every tenth frame, Update repaints the button white or green
 * from the private on/off flag and copies that flag to a static for other scripts. On the same
 * frames it hides the button while CarChange.selectScreen is set and mutes every listed audio
 * source when SmenaKamera.VIEW is 1. A click is handled only on release of the left mouse button,
 * with the game unpaused, in view 1, and with career and parking modes both at 0. The car comes
 * from the SELECT_CAR preference, so the objects for each selectable index must be assigned,
 * because they are dereferenced without null checks.
 */
using UnityEngine;

public class dvorniki : MonoBehaviour {
private RaycastHit hit;
public GameObject button;
/// <summary>
/// Wiper on/off state. It is flipped once per button click and read by both the repaint code and
/// the animator blocks.
/// </summary>
private bool DVOR_Control;
/// <summary>
/// Copy of DVOR_Control for other scripts. It is refreshed only every tenth frame, so it can trail
/// the real state by up to nine frames.
/// </summary>
public static bool DVOR_Control_static;
public GameObject wiper1_car1;
public GameObject wiper2_car1;

public GameObject wiper1_car2;

public GameObject wiper1_car3;

public GameObject wiper1_car4;
public GameObject wiper2_car4;

public GameObject wiper1_car5;
public GameObject wiper2_car5;

public GameObject wiper1_car6;
public GameObject wiper2_car6;

public GameObject wiper1_car7;
public GameObject wiper2_car7;

public GameObject wiper1_car8;
public GameObject wiper2_car8;

public GameObject wiper1_car9;
public GameObject wiper2_car9;

public GameObject wiper1_car10;
public GameObject wiper2_car10;

public GameObject wiper1_car11;
public GameObject wiper2_car11;

public GameObject wiper2_car12;

public GameObject sound_source;
public GameObject sound_source1;
public GameObject sound_source2;
public GameObject sound_source3;
public GameObject sound_source4;
public GameObject sound_source5;
public GameObject sound_source6;
public GameObject sound_source7;
public GameObject sound_source9;
public GameObject sound_source10;
public GameObject sound_source11;
public GameObject sound_source12;
public GameObject sound_source13;
/// <summary>
/// Holds the last SELECT_CAR value read on a button click and stays 0 until the first click.
/// </summary>
private int car_select;





	// Use this for initialization
	void Start () {
		DVOR_Control=false;
	}
	
	// Update is called once per frame
	void Update () {
				// Repainting and audio work run only on frames whose count is a multiple of 10.
				// The click handling further down still runs every frame.
				if (Time.frameCount%10 == 0){



						if (DVOR_Control==false){
						button.renderer.material.color = Color.white;
						}


						if (DVOR_Control==true){
						button.renderer.material.color = Color.green;
						}
						DVOR_Control_static=DVOR_Control;


						if (CarChange.selectScreen)
						{button.SetActive(false);}
						else if (!CarChange.selectScreen)
						{button.SetActive(true);}



						// In view 1, every listed source is disabled on each tenth frame. This
						// overrides any source the click handler enabled for as long as the view
						// stays 1.
						if (SmenaKamera.VIEW==1){
						sound_source.GetComponent<AudioSource>().enabled=false;
						sound_source1.GetComponent<AudioSource>().enabled=false;
						sound_source2.GetComponent<AudioSource>().enabled=false;
						sound_source3.GetComponent<AudioSource>().enabled=false;
 						sound_source4.GetComponent<AudioSource>().enabled=false;
 						sound_source5.GetComponent<AudioSource>().enabled=false;
 						sound_source6.GetComponent<AudioSource>().enabled=false;
 						sound_source7.GetComponent<AudioSource>().enabled=false;			
						sound_source10.GetComponent<AudioSource>().enabled=false;
						sound_source9.GetComponent<AudioSource>().enabled=false;
						sound_source11.GetComponent<AudioSource>().enabled=false;
						sound_source12.GetComponent<AudioSource>().enabled=false;			
						sound_source13.GetComponent<AudioSource>().enabled=false;			
						
						}
		}		






	// The single & evaluates every operand. The click counts only on left-button release with the
	// game unpaused, view 1, career mode 0 and parking mode 0.
	if (Input.GetMouseButtonUp(0) & !PAUSE.PAUSES & SmenaKamera.VIEW==1 & Career.CARRER_MODE==0 & PARKOVKA_MODE.PARKOVKA_MODES==0){
		var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
// A hit on anything other than the button skips the toggle, but it still reaches the enabling
// block further down.
if(Physics.Raycast(ray, out hit)){
			if (hit.collider.gameObject == button){
				// The car index is re-read from PlayerPrefs on every click. Index N drives
				// wiper*_car(N+1).
				car_select = PlayerPrefs.GetInt("SELECT_CAR");


				// This runs before the toggle, so DVOR_Control here is the old state. The car's
				// sound source is enabled only when the wipers were already on and the view is 2.
				if (SmenaKamera.VIEW==2 & DVOR_Control){
				if (car_select==0){
				sound_source.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==1){
				sound_source1.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==2){
				sound_source2.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==3){
				sound_source3.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==4){
				sound_source4.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==5){
				sound_source5.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==6){
				sound_source6.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==7){
				sound_source7.GetComponent<AudioSource>().enabled=true;}				

				// Index 8 has no sound source, and indices 9 to 11 map to sound_source10 to
				// sound_source12.
				if (car_select==9){
				sound_source10.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==10){
				sound_source11.GetComponent<AudioSource>().enabled=true;}				
				if (car_select==11){
				sound_source12.GetComponent<AudioSource>().enabled=true;}				


				// sound_source13 follows delivery mode rather than the car index.
				if (DOSTAVKA_MODE.DOSTAVKA_MODES==1){
				sound_source13.GetComponent<AudioSource>().enabled=true;}				
				}


			
			// The flip comes after the sound block and before both animator blocks, which act on
			// the new state.
			DVOR_Control=!DVOR_Control;


			// Turning off disables only the selected car's wiper Animators. The wipers of other
			// cars keep whatever state they had.
			if (DVOR_Control==false){
				
				if (car_select==0){
				wiper1_car1.GetComponent<Animator>().enabled=false;
				wiper2_car1.GetComponent<Animator>().enabled=false;}

				if (car_select==1){
				// The cars at indices 1 and 2 have a single wiper.
				wiper1_car2.GetComponent<Animator>().enabled=false;}
				
				if (car_select==2){
				wiper1_car3.GetComponent<Animator>().enabled=false;}

				if (car_select==3){
				wiper1_car4.GetComponent<Animator>().enabled=false;
				wiper2_car4.GetComponent<Animator>().enabled=false;}

				if (car_select==4){
				wiper1_car5.GetComponent<Animator>().enabled=false;
				wiper2_car5.GetComponent<Animator>().enabled=false;}

				if (car_select==5){
				wiper1_car6.GetComponent<Animator>().enabled=false;
				wiper2_car6.GetComponent<Animator>().enabled=false;}

				if (car_select==6){
				wiper1_car7.GetComponent<Animator>().enabled=false;
				wiper2_car7.GetComponent<Animator>().enabled=false;}

				if (car_select==7){
				wiper1_car8.GetComponent<Animator>().enabled=false;
				wiper2_car8.GetComponent<Animator>().enabled=false;}

				if (car_select==8){
				wiper1_car9.GetComponent<Animator>().enabled=false;
				wiper2_car9.GetComponent<Animator>().enabled=false;}

				if (car_select==9){
				wiper1_car10.GetComponent<Animator>().enabled=false;
				wiper2_car10.GetComponent<Animator>().enabled=false;}

				if (car_select==10){
				wiper1_car11.GetComponent<Animator>().enabled=false;
				wiper2_car11.GetComponent<Animator>().enabled=false;}


				// wiper2_car12 follows delivery mode rather than the car index, as in the enabling
				// block.
				if (DOSTAVKA_MODE.DOSTAVKA_MODES==1){
				wiper2_car12.GetComponent<Animator>().enabled=false;}

				}





				// This runs on every button click whatever the new state, disabling the first
				// sound source after the toggle.
				sound_source.GetComponent<AudioSource>().enabled=false;
		
			}
			

			
				// This block sits outside the button check. While DVOR_Control is true, any left
				// click whose ray hits a collider re-enables the wipers of car_select, and index
				// 11 or above enables none here.
				if (DVOR_Control){
				if (DOSTAVKA_MODE.DOSTAVKA_MODES==1){
				wiper2_car12.GetComponent<Animator>().enabled=true;
				}	

					
						if (car_select==0){
						wiper1_car1.GetComponent<Animator>().enabled=true;
						wiper2_car1.GetComponent<Animator>().enabled=true;}

						if (car_select==1){
						wiper1_car2.GetComponent<Animator>().enabled=true;}

						if (car_select==2){
						wiper1_car3.GetComponent<Animator>().enabled=true;}

						if (car_select==3){
						wiper1_car4.GetComponent<Animator>().enabled=true;
						wiper2_car4.GetComponent<Animator>().enabled=true;}

						if (car_select==4){
						wiper1_car5.GetComponent<Animator>().enabled=true;
						wiper2_car5.GetComponent<Animator>().enabled=true;}

						if (car_select==5){
						wiper1_car6.GetComponent<Animator>().enabled=true;
						wiper2_car6.GetComponent<Animator>().enabled=true;}

						if (car_select==6){
						wiper1_car7.GetComponent<Animator>().enabled=true;
						wiper2_car7.GetComponent<Animator>().enabled=true;}

						if (car_select==7){
						wiper1_car8.GetComponent<Animator>().enabled=true;
						wiper2_car8.GetComponent<Animator>().enabled=true;}

						if (car_select==8){
						wiper1_car9.GetComponent<Animator>().enabled=true;
						wiper2_car9.GetComponent<Animator>().enabled=true;}

						if (car_select==9){
						wiper1_car10.GetComponent<Animator>().enabled=true;
						wiper2_car10.GetComponent<Animator>().enabled=true;}

						if (car_select==10){
						wiper1_car11.GetComponent<Animator>().enabled=true;
						wiper2_car11.GetComponent<Animator>().enabled=true;}
			}





			}//end raycast
		}//end mose bytton up
	}//end update
}
