/*
 * Horn button: clicking this object plays a clip at the camera and starts a countdown that,
 * checked every tenth frame, holds the static HORN flag at 1 and greys the lamp.
 */
using UnityEngine;

public class signal : MonoBehaviour {

	public Transform Cameras;
	
	public AudioClip CLIP;   
	RaycastHit hit;


	public GameObject light;
	
	int timer;

	public static int HORN;
	
	void Start() {
	
		light.GetComponent<Renderer>().enabled = false;
			
		}

	void Update() {

		if (Input.GetMouseButtonUp(0) & !PAUSE.PAUSES )
		
		{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The clip can only play again once the countdown has dropped below 3.
		if (Physics.Raycast(ray,out hit) && ((hit.collider ).gameObject == gameObject) & timer<3)
		
		{
				timer = 12;
			AudioSource.PlayClipAtPoint(CLIP, new Vector3(Cameras.transform.position.x,Cameras.transform.position.y,Cameras.transform.position.z));
			}
		}




	 // Starting from 12, this gives twelve decrements, about 120 frames; while the timer is 1 to 9
	 // both branches run and the second wins, so HORN returns to 0 only after the timer reaches 0.
	 if (Time.frameCount % 10 == 0) {
			if (timer<10){
				HORN = 0;
				light.renderer.material.color = Color.white;
			}

			
		if (timer>0){
				HORN = 1;
				timer -= 1;
				light.renderer.material.color = Color.gray;
			}
			

		if (CarChange.selectScreen) {
			light.GetComponent<Renderer>().enabled = false;
			}	
			
		if (!CarChange.selectScreen) {
			light.GetComponent<Renderer>().enabled = true;
			}	

			
		}
	

	
	
	
	}
	
}
