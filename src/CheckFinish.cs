/*
 * When a Player-tagged collider enters this trigger, the static FINISH_LINE is set to 1 and SOUND
 * is enabled; Start resets both.
 */
using UnityEngine;

public class CheckFinish : MonoBehaviour {
	
	public GameObject SOUND;

	public static  int FINISH_LINE = 0;

	void Start () {

		SOUND.SetActive (false);

		FINISH_LINE = 0;
	}

	void OnTriggerEnter (Collider cars){

		if (cars.gameObject.tag=="Player"){
			FINISH_LINE = 1;
			SOUND.SetActive(true);
		}
	}

}
