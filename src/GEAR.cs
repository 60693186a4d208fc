/*
 * Cycles the static GEAR_Control through 0, 1 and 2 when this object is clicked, plays a click
 * sound at the Cameras position and sets GEAR_TOUCH to 1 to flag the change. Every fifth frame
 * outside the select screen, it shows the matching one of RWD (0), FWD (1) and FULL (2).
 */
using UnityEngine;

public class GEAR : MonoBehaviour {

	public Transform Cameras;
	public AudioClip Click;
	RaycastHit hit;
	public GameObject gameobject;
	public GameObject FWD;
	public GameObject RWD;
	public GameObject FULL;
	public static int GEAR_Control = 0;
	public static int GEAR_TOUCH;
	
	void Start()
	{
		// Statics keep their values across scene loads, so Start resets them.
		GEAR_Control = 0;
		GEAR_TOUCH = 0;		
	}
	
	void Update()
	{
		if(Time.frameCount%5 == 0 && !CarChange.selectScreen)
		{	
			if(GEAR_Control == 0)
			{
				FWD.SetActive(false);
				RWD.SetActive(true);
				FULL.SetActive(false);				
			}
			if(GEAR_Control == 1)
			{
				FWD.SetActive(true);
				RWD.SetActive(false);
				FULL.SetActive(false);				
			}
			if(GEAR_Control == 2)
			{
				FWD.SetActive(false);
				RWD.SetActive(false);
				FULL.SetActive(true);				
			}
		}
		
		if (Input.GetMouseButtonUp(0) & !(PAUSE.PAUSES) & SmenaKamera.VIEW == 1)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == gameObject)
				{
					GEAR_Control++;
					if(GEAR_Control>2)
					{
						GEAR_Control = 0;
					}
					GEAR_TOUCH = 1;
					AudioSource.PlayClipAtPoint(Click, new Vector3(Cameras.transform.position.x, Cameras.transform.position.y, Cameras.transform.position.z));
				}
			}
		}
	}
}
