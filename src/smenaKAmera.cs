  /*
   * Switches the player between a main view on camera1 and a second view made of camera2 plus one
   * extra camera picked from the car selection, delivery mode or parking slot. Clicking BUTTON_1
   * through camera1, or BUTTON_2 through camera2, flips those two cameras. Every 15th frame Update
   * reads which of them is on, writes the shared static VIEW and turns the matching extra camera
   * on or off. Escape, the on-screen button drawn in view 2, and a set of finish, failure and
   * damage flags read from other classes all force the main view back.
   */
  using UnityEngine;

public class SmenaKamera : MonoBehaviour {

/// <summary>
/// Reused raycast result for both button clicks; only its collider is read.
/// </summary>
private RaycastHit hits;
/// <summary>
/// Shared current view: 1 for camera1, 2 for the second view. Update and the OnGUI button write it,
/// and OnGUI draws its buttons only while it is 2.
/// </summary>
public static int VIEW=1;
public AudioClip Click;

 /// <summary>
 /// camera1 is the main view and camera2 the base of the second view. camera3 to camera12 belong to
 /// CarChange.CAR_SELECTED 1 to 10, camera13 to delivery mode, and camera14 to camera18 to
 /// Menu.RAND_PARKING 1 to 5.
 /// </summary>
 public Camera camera1;
 public Camera camera2;
 public Camera camera3;
 public Camera camera4;
 public Camera camera5;
 public Camera camera6;
 public Camera camera7;
 public Camera camera8;
 public Camera camera9;
 public Camera camera10;
 public Camera camera11;
 public Camera camera12;
 public Camera camera13;
 public Camera camera14;
 public Camera camera15;
 public Camera camera16;
 public Camera camera17;
 public Camera camera18;
 public Transform Cameras;
/// <summary>
/// Clicked through camera1 to enter the second view; its renderer is hidden at start and on the
/// selection screen.
/// </summary>
public GameObject BUTTON_1;
/// <summary>
/// Clicked through camera2 to return to the main view.
/// </summary>
public GameObject BUTTON_2;
public float Timer;
public GameObject wheels;
/// <summary>
/// btnTexture is drawn as the return button at the top; btnTexture2 is drawn only while
/// waterline.SHOW_WATER_LEVEl is above zero.
/// </summary>
public Texture btnTexture;
public Texture btnTexture2;

  void Start()
  {
	
    // Stays hidden until the first 15-frame check in Update sees that the selection screen is
    // closed; camera1 starts as the active view.
    BUTTON_1.GetComponent<Renderer>().enabled = false;
    camera1.enabled = true;
  }

void OnGUI()
{
// Both buttons are drawn only in the second view.
if(VIEW==2) {
if(waterline.SHOW_WATER_LEVEl>0) {
 // Placed 90 pixels left of centre and 200 above the middle: on a 1280x720 screen its top-left
 // corner is at (550, 160), and it spans 320x90.
 if(GUI.Button(new Rect(Screen.width/2-90,Screen.height/2-200,320,90),btnTexture2))
{

 }
 }

// The left edge sits at the screen centre, 10 pixels from the top. A click returns to VIEW 1 and
// disables every camera but camera1 at once, without waiting for the sync in Update.
if (GUI.Button (new Rect(Screen.width/2,10,120,70),btnTexture))
{

VIEW=1;
			camera1.enabled = true;
			camera2.enabled = false;
		camera3.enabled = false;
		camera4.enabled = false;
		camera5.enabled = false;
		camera6.enabled = false;
		camera7.enabled = false;
		camera8.enabled = false;
		camera9.enabled = false;
		camera10.enabled = false;
camera11.enabled = false;
camera12.enabled = false;
camera13.enabled = false;
camera14.enabled = false;
camera15.enabled = false;
camera16.enabled = false;
camera17.enabled = false;
camera18.enabled = false;
}
}
}
void Update()
{

// The state checks below run on every 15th frame, about four times a second at 60 fps; Escape and
// clicks further down are checked every frame.
if(Time.frameCount %15 ==0)
{ 
// Two separate checks rather than an else, so the renderer follows the selection screen flag in
// both directions.
if(CarChange.selectScreen == true)
{
BUTTON_1.GetComponent<Renderer>().enabled = false;
}
if(CarChange.selectScreen == false)
{
BUTTON_1.GetComponent<Renderer>().enabled = true;
}

    // camera1 off with camera2 on means the second view. The extra camera for car N is camera N+2,
    // so car 0 uses camera2, which is already on. Several blocks can fire together: delivery mode
    // adds camera13 whatever the car, and a parking value k adds camera k+13, so 3 gives camera16.
    if (!camera1.enabled & camera2.enabled) {
	VIEW=2;
		if(CarChange.CAR_SELECTED == 0)
                    {
                        camera2.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 1)
                    {
		camera3.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 2)
                    {
		camera4.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 3)
                    {
		camera5.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 4)
                    {
		camera6.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 5)
                    {
		camera7.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 6)
		{
camera8.GetComponent<Camera>().enabled = true;
                    camera1.GetComponent<Camera>().enabled = false;
                    }
		if(CarChange.CAR_SELECTED == 7)
                    {
		camera9.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
if(CarChange.CAR_SELECTED == 8)
                    {
camera10.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
if(CarChange.CAR_SELECTED == 9)
                    {
camera11.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
if(CarChange.CAR_SELECTED == 10)
                    {
camera12.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }
if(DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
                    {
camera13.GetComponent<Camera>().enabled = true;
                        camera1.GetComponent<Camera>().enabled = false;
                    }

if(Menu.RAND_PARKING == 1)
                    {
                        camera1.enabled = false;
camera14.enabled = true;
                    }
if(Menu.RAND_PARKING == 2)
                    {
                        camera1.enabled = false;
camera15.enabled = true;
                    }
if(Menu.RAND_PARKING == 3)
                    {
                        camera1.enabled = false;
camera16.enabled = true;
                    }
if(Menu.RAND_PARKING == 4)
                    {
                        camera1.enabled = false;
camera17.enabled = true;
                    }
if(Menu.RAND_PARKING == 5)
                    {
                        camera1.enabled = false;
camera18.enabled = true;
                    }


	}

	// This mirrors the block above for the main view: the camera matching the current car,
	// delivery mode and parking value is turned off, and camera1 is kept on.
	if(camera1.enabled & !camera2.enabled) {
	VIEW=1;
		if(CarChange.CAR_SELECTED == 0)
                    {
                        camera2.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 1)
                    {
		camera3.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 2)
                    {
		camera4.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 3)
                    {
		camera5.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 4)
                    {
		camera6.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 5)
		{
		camera7.GetComponent<Camera>().enabled = false;
                    camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 6)
                    {
camera8.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
		if(CarChange.CAR_SELECTED == 7)
                    {
		camera9.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
if(CarChange.CAR_SELECTED == 8)
                    {
camera10.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
if(CarChange.CAR_SELECTED == 9)
                    {
camera11.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
if(CarChange.CAR_SELECTED == 10)
                    {
camera12.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
if(DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
                    {
camera13.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }

if(Menu.RAND_PARKING == 1)
                    {
                        camera1.enabled = true;
camera14.enabled = false;
                    }
if(Menu.RAND_PARKING == 2)
                    {
                        camera1.enabled = true;
camera15.enabled = false;
                    }
if(Menu.RAND_PARKING == 3)
                    {
                        camera1.enabled = true;
camera16.enabled = false;
                    }
if(Menu.RAND_PARKING == 4)
                    {
                        camera1.enabled = true;
camera17.enabled = false;
                    }
if(Menu.RAND_PARKING == 5)
                    {
                        camera1.enabled = true;
camera18.enabled = false;
                    }

}
// Any finish, failure, timeout, lost cargo, damage or water level 2 forces the main view; camera2
// and the parking cameras are cleared here, the other car cameras by the next sync.
if(park_check.FINISH_PARK == 1 || Parkovka.PARK_FAILED == 1 || ORIENTATION.CH == 4 || ORIENTATION.TIME_OUT == 1 || DOSTAVKA_MODE.CH == 4 || DOSTAVKA_MODE.TIME_OUT == 1 || proverkaGRUZ.LOST == 1 
|| DAMAGE.DAMAGES1>0 || waterline.SHOW_WATER_LEVEl == 2)
			{
			VIEW=1;
                        camera1.enabled = true;
                        camera2.enabled = false;
                        camera14.enabled = false;
camera15.enabled = false;
camera16.enabled = false;
camera17.enabled = false;
camera18.enabled = false; }
}

	// Checked every frame, outside the 15-frame block, so Escape acts at once.
	if(Input.GetKeyUp(KeyCode.Escape))
	{
	VIEW=1;
	camera1.enabled = true;
	camera2.enabled = false;
	// Escape turns off the cab camera of the selection as the sync blocks map it: truck N has
	// camera N+2, delivery camera13.
	if(CarChange.CAR_SELECTED == 1)
                    {
		camera1.enabled = true;
		camera3.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 2)
                    {
		camera1.enabled = true;
		camera4.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 3)
                    {
		camera1.enabled = true;
		camera5.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 4)
                    {
		camera1.enabled = true;
		camera6.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 5)
                    {
		camera1.enabled = true;
		camera7.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 6)
                    {
		camera1.enabled = true;
		camera8.enabled = false;
		}
	if(CarChange.CAR_SELECTED == 7)
                    {
		camera1.enabled = true;
		camera9.enabled = false;
		}
if(CarChange.CAR_SELECTED == 8)
                    {
		camera1.enabled = true;
		camera10.enabled = false;
		}
if(CarChange.CAR_SELECTED == 9)
                    {
		camera1.enabled = true;
		camera11.enabled = false;
		}
if(CarChange.CAR_SELECTED == 10)
                    {
		camera1.enabled = true;
		camera12.enabled = false;
		}
if(CarChange.CAR_SELECTED == 11)
                    {
		camera1.enabled = true;
		camera13.enabled = false;
		}
if(Menu.RAND_PARKING == 1)
                    {
                        camera1.enabled = true;
camera14.enabled = false;
                    }
if(Menu.RAND_PARKING == 2)
                    {
                        camera1.enabled = true;
camera15.enabled = false;
                    }
if(Menu.RAND_PARKING == 3)
                    {
                        camera1.enabled = true;
camera16.enabled = false;
                    }
if(Menu.RAND_PARKING == 4)
                    {
                        camera1.enabled = true;
camera17.enabled = false;
                    }
if(Menu.RAND_PARKING == 5)
                    {
                        camera1.enabled = true;
camera18.enabled = false;
                    }
if(DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
                    {
                        camera13.GetComponent<Camera>().enabled = false;
                        camera1.GetComponent<Camera>().enabled = true;
                    }
// Skips the click checks for this frame, so a mouse release in the same frame cannot flip the view
// straight back.
return;
}

// Only in the second view, outside career mode and while not paused. A ray from the mouse position
// through camera2 must hit BUTTON_2 as its first collider.
if (Input.GetMouseButtonUp(0) && camera1.enabled == false && camera2.enabled &&
Career.CARRER_MODE==0 && PAUSE.PAUSES == false) {
Ray ray = camera2.ScreenPointToRay(Input.mousePosition);
if (Physics.Raycast(ray, out hits)) {
if(hits.collider.gameObject == BUTTON_2)
{
// The click sound plays at camera1's position in both click handlers.
AudioSource.PlayClipAtPoint(Click, new Vector3(camera1.transform.position.x, camera1.transform.position.y, camera1.transform.position.z));

// Flipping both cameras gives the main view; the extra camera is turned off by the next 15-frame
// sync.
camera2.enabled= !camera2.enabled;
camera1.enabled= !camera1.enabled;
// Stops here because the flip has just met the conditions of the check below, which would
// otherwise run in the same frame.
return;
}

}
}

// Same as above for the main view, through camera1 and BUTTON_1.
if(Input.GetMouseButtonUp(0) && camera1.enabled && camera2.enabled == false &&
Career.CARRER_MODE == 0 && PAUSE.PAUSES == false)
{
Ray ray1 = camera1.ScreenPointToRay(Input.mousePosition);
if (Physics.Raycast(ray1, out hits))
{
if(hits.collider.gameObject == BUTTON_1)
{
AudioSource.PlayClipAtPoint(Click, new Vector3(camera1.transform.position.x, camera1.transform.position.y, camera1.transform.position.z));

// Flipping gives the second view with camera2 alone. The car, delivery or parking camera joins up
// to 15 frames later, when the sync in Update next runs.
camera2.enabled= !camera2.enabled;
camera1.enabled= !camera1.enabled;
	}
	}
	}

  }


  }
