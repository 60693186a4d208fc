/*
 * Trigger zone that sets the shared FINISH_PARK flag to 1 when the player enters during parking
 * mode.
 */
using UnityEngine;

public class park_check : MonoBehaviour {

	public static int FINISH_PARK;
	// Use this for initialization
	void Start () {
	
		FINISH_PARK = 0;
	}
	
	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "Player"
		    & PARKOVKA_MODE.PARKOVKA_MODES==1)
		{
			FINISH_PARK = 1;
		}
	}
	

}
