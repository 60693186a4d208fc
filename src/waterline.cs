/*
 * Trigger volume that grades the depth of the Player-tagged collider by comparing this object's
 * height with PLAYER's. It publishes the grade in the static SHOW_WATER_LEVEl and sets engine
 * flags in CarControllerV2 statics. While the player stays inside, it also plays splash audio and
 * spawns splash particles at random.
 */
using UnityEngine;

public class waterline : MonoBehaviour {
public static int inwater;
public GameObject PLAYER;
public GameObject water_splash__AUDIO;
public GameObject water_splash;
public GameObject water_splash_night;


private int rand;
private Vector3 splash_offset;
public Collider car2;
private int show_particles;
private float timers;
public static int SHOW_WATER_LEVEl;
	// Use this for initialization
	void Start () {
SHOW_WATER_LEVEl=0;
		inwater=0;
		show_particles=PlayerPrefs.GetInt("PARTICLES");
		}

void OnTriggerExit(Collider car2){
	if (car2.gameObject.tag == "Player"){
		water_splash__AUDIO.SetActive(false);
		// Out of shallow water the sign goes; the flood (level 2) stays until its OK.
		if (SHOW_WATER_LEVEl == 1){
			SHOW_WATER_LEVEl = 0;
		}
	}//if 1
}

	void OnTriggerStay (Collider car2) {
if (car2.gameObject.tag == "Player"){//1




// Example: with the player at y 10, water at 10.2 exceeds 10.15, giving level 2 and the engine
// flags. Water at 9.5 leaves level 2 alone and turns level 0 into 1 below.
if (gameObject.transform.position.y > PLAYER.transform.position.y+0.15f)
{//2
CarControllerV2.EngineTORMOZ = 1;
CarControllerV2.canControls=1;
SHOW_WATER_LEVEl=2;
}//2


if (gameObject.transform.position.y < PLAYER.transform.position.y-0.8f)
{//2
SHOW_WATER_LEVEl=0;
}//2




if (SHOW_WATER_LEVEl==0){//2

if (gameObject.transform.position.y > PLAYER.transform.position.y-0.8f){
SHOW_WATER_LEVEl=1;
}

}//2





CarControllerV2.EngineTORMOZZ = 1;






		if (!PAUSE.PAUSES){//2
		// One roll per physics step gates both the audio start and the particle spawn. Speed
		// exactly 15 leaves the audio as it was.
		rand = Random.Range(0, 5);			

		if (rand == 0 & CarControllerV2.Speed > 15)
{water_splash__AUDIO.SetActive(true);}
else if (CarControllerV2.Speed<15)
{water_splash__AUDIO.SetActive(false);}

		if (rand == 0 & CarControllerV2.Speed > 15){//3
			splash_offset = new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-1f, 1f), Random.Range(-1f, 1f));

			
			
			if (show_particles==1){//4
				// Clear daytime uses water_splash, while daytime rain and night use the night
				// variant.
				if (weather.DAYSS & !weather.RAINS){
Instantiate(water_splash, car2.transform.position+splash_offset, transform.rotation);	
				}//if daynight 1
				if (weather.DAYSS & weather.RAINS){
Instantiate(water_splash_night, car2.transform.position+splash_offset, transform.rotation);	
				}//if daynight 1
				if (weather.NIGHTT){
Instantiate(water_splash_night, car2.transform.position+splash_offset, transform.rotation);	
				}//if daynight 0

		}//4


		}//3
		}//2
		}//1
	}
}
