using UnityEngine;



public class snow : MonoBehaviour

{



public GameObject dirts_nnight;

public GameObject dirts;



private int rand;



public GameObject dirt_sound;



private int show_particles;
private RaycastHit hits;

	// Use this for initialization
	void Start () {
		dirt_sound.gameObject.SetActive(false);


		rand =1;	


		show_particles=PlayerPrefs.GetInt("PARTICLES");


	}
	





void Update()

{






if (Time.frameCount%20 == 0){

    if (CarControllerV2.Speed < 25) {
       dirt_sound.gameObject.SetActive(false);
}         

if (CarControllerV2.Speed > 25) {
      dirt_sound.gameObject.SetActive(true);
}       

}





			// The roll runs every frame. With PARTICLES 1, unpaused and above speed 25, about one
			// frame in 7 spawns dirts at this transform.
			rand = Random.Range(0, 7);
			if (rand == 0 & CarControllerV2.Speed > 25 & show_particles == 1 & !PAUSE.PAUSES){




				Instantiate(dirts, transform.position, transform.rotation);			}
			

}
}
