/*
 * Clickable toggle for the static PRIVOD_SELECT, whose value is copied into
 * CarControllerV2.useDifferantial2 on every click. The renderer is hidden at start; every 20
 * frames it is shown only outside the car select screen, green when on and gray when off.
 */
using UnityEngine;

public class PRIVOD : MonoBehaviour 
{
	public Transform Cameras;
	public AudioClip Click;
	
	/// <summary>
	/// Static, so the choice is shared with other scripts and lasts across scene loads.
	/// </summary>
	public static bool PRIVOD_SELECT = false;
	
	public static int PRIVOD_TURN;
	
	RaycastHit hit;
	
	
	
	void Start()
	{
		gameObject.GetComponent<Renderer>().enabled = false;
		
		gameObject.GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Time.frameCount % 20 == 0)
		{
			if (!PRIVOD_SELECT)
			{
				gameObject.renderer.material.color = Color.gray;
			}
			
			if (PRIVOD_SELECT)
			{
				gameObject.renderer.material.color = Color.green;
			}
			
			if (CarChange.selectScreen)
			{
				gameObject.GetComponent<Renderer>().enabled = false;
			}
			
			if (!CarChange.selectScreen)
			{
				gameObject.GetComponent<Renderer>().enabled = true;
			}
			
		}
		
		// Toggling needs an unpaused game and camera view 1.
		if(Input.GetMouseButtonUp(0) && !PAUSE.PAUSES && SmenaKamera.VIEW == 1)
		{
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == gameObject) 
			{
				
				
				PRIVOD_SELECT = !PRIVOD_SELECT;
				
				AudioSource.PlayClipAtPoint (Click, new Vector3(Cameras.transform.position.x,Cameras.transform.position.y,Cameras.transform.position.z));
				CarControllerV2.useDifferantial2 = PRIVOD_SELECT;
				
				
				
			}
			
			
		}
		
	}
}
