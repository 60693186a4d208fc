/*
 * Toggles the camera between a follow mode and an orbit mode when BUTTON is clicked. Every seventh
 * frame it pushes the chosen mode, the target and the distance into the SmoothFollow and look
 * components on the same object. The public static orbit mirrors the mode: 1 while orbiting,
 * otherwise 0.
 */
using UnityEngine;

public class CamManager : MonoBehaviour {
	
	SmoothFollow cameraScript;
	look orbitScript;
	
	public int cameraChangeCount;
	public GameObject target;
	public GameObject target2;
	public float dist = 10.0f;
	
	RaycastHit hit;
	
	public static int orbit;
	public GameObject BUTTON;
	
	void Start()
	{
		orbit = 0;
		cameraScript = GetComponent<SmoothFollow>();
		orbitScript = GetComponent<look>();
		cameraScript.look = 0;
	}	
		
	void Update()
	{	
		// A click counts only when the game is not paused, VIEW is 1 and CARRER_MODE is 0.
		if (Input.GetMouseButtonUp(0) & !(PAUSE.PAUSES) & SmenaKamera.VIEW == 1 & Career.CARRER_MODE == 0)
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == BUTTON)
				{
					cameraChangeCount++;
					
					// The count cycles 0, 1, 0, so case 2 below is never reached through this
					// toggle.
					if(cameraChangeCount==2)
					{
						cameraChangeCount = 0;
					}
				}
			}
		}		
		
		if(Time.frameCount%7 == 0)
		{
			if(SmenaKamera.VIEW == 2)
			{
				cameraScript.look = 0;
				cameraChangeCount = 0;
			}
			
			if(cameraChangeCount == 0)
			{
				BUTTON.renderer.material.color = Color.white;
	    	}
			
    		if(cameraChangeCount == 1)
			{
				BUTTON.renderer.material.color = Color.cyan;
    		}
			
			cameraScript.target = target.transform;
			cameraScript.distance = dist;
			cameraScript.height = dist/3;
		
		switch(cameraChangeCount)
		{
			
		case 0:
			orbit = 0;
			cameraScript.look = 0;
			orbitScript.enabled = false;
			cameraScript.enabled = true;			
		break;
		case 1:
			orbit = 1;
			cameraScript.look = 1;
			orbitScript.enabled = true;
			cameraScript.enabled = true;
			if(SmenaKamera.VIEW == 2)
			{
				orbitScript.enabled = false;
				cameraScript.enabled = true;
			}			
		break;
		case 2:
			orbit = 0;
			cameraScript.look = 0;
			orbitScript.enabled = false;
			cameraScript.enabled = true;			
		break;
		}
			
		// Pausing overrides the mode chosen above and also resets the toggle back to follow mode.
		if(PAUSE.PAUSES)
		{
			orbit = 0;
			cameraChangeCount = 0;
			cameraScript.look = 0;
			orbitScript.enabled = false;
			cameraScript.enabled = true;
		}
		
		if(CarChange.selectScreen)
		{
			BUTTON.SetActive(false);
		}
		if(!CarChange.selectScreen)
		{
			BUTTON.SetActive(true);
		}
	}
	}
}
