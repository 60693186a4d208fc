/*
 * Slow-motion zone: while the player stays inside above speed 25, motion blur turns on and time
 * runs at 0.7 speed.
 */
using UnityEngine;




public class sclow_mo : MonoBehaviour {
	
	int rand;
	int	onair;
	
	
	public MotionBlur PCScript2;
	
	
	
	void OnTriggerStay(Collider car){
		
		if( car.gameObject.tag == "Player" && CarControllerV2.Speed > 25 & !PAUSE.PAUSES) {
			PCScript2.enabled = true;
			Time.timeScale = 0.7f;
			
			}
	
			

		}
	
	/// <summary>
	/// Any collider leaving restores both, not only the player, unless the game is paused.
	/// </summary>
	void OnTriggerExit() {
		
		if (!PAUSE.PAUSES)
		{
		PCScript2.enabled = false;
		Time.timeScale = 1f;
		}

	}
}
