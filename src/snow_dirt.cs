/*
 * Every 20th frame, turns the dirt sound on above speed 15 and off below it; exactly 15 leaves it
 * unchanged. Each frame, with PARTICLES at 1 and the game unpaused, a 1-in-16 roll spawns dirts
 * here above speed 10, outside the select screen.
 */
using UnityEngine;



public class snow_dirt : MonoBehaviour

{

public static int SNOW_NOW;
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

    if (CarControllerV2.Speed < 15) {
       dirt_sound.gameObject.SetActive(false);
}         

if (CarControllerV2.Speed > 15) {
      dirt_sound.gameObject.SetActive(true);
}       

}




		if(show_particles == 1 & !PAUSE.PAUSES){


			rand = Random.Range(0, 16);
			if (rand == 0 & CarControllerV2.Speed > 10 & !CarChange.selectScreen){

				Instantiate(dirts, transform.position, transform.rotation);			}
			}
		}


}
