/*
 * Clicking this object toggles camera control. When off, the camera is pinned to a fixed garage
 * position and MouseOrbit is disabled; when on, MouseOrbit is enabled. The object turns white or
 * yellow to match, and each toggle plays a click sound at the camera.
 */
using UnityEngine;

public class ROTATION_GARAGE : MonoBehaviour 
{
	
	
	public MouseOrbit PCScript3;
	
	public Transform Cameras;
	
	public AudioClip Click;
	
	
	
	private bool LIGHT_Control;
	
	RaycastHit hit;
	
	
	public GameObject light;
	
	
	
	void Start()
	{
		LIGHT_Control = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (LIGHT_Control == false)
		{
			// While control is off, the camera pose is rewritten every frame, undoing any other
			// movement.
			Cameras.transform.position = new Vector3(-5.19f,3.86f,-4.61f);
			Cameras.transform.eulerAngles = new Vector3(15f,113.91f,0f);
			PCScript3.enabled = false;
			
			light.renderer.material.color = Color.white;
		}
		if (LIGHT_Control == true)
		{
			PCScript3.enabled = true;
			
			light.renderer.material.color = Color.yellow;
		}
		
		// Clicks are ignored while the game is paused.
		if(Input.GetMouseButtonUp(0) && !PAUSE.PAUSES)
		{
			
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == gameObject) 
			{
				
				
				LIGHT_Control = !LIGHT_Control;
				
				AudioSource.PlayClipAtPoint (Click, new Vector3(Cameras.transform.position.x,Cameras.transform.position.y,Cameras.transform.position.z));
				
				
			}
		}
	}
}
