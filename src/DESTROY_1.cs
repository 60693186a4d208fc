/*
 * When a Player-tagged body hits this object while CarControllerV2.Speed exceeds 15, it gains a
 * Rigidbody of mass 50 with a small upward push, extrapolated motion and continuous dynamic
 * collision detection.
 */
using UnityEngine;

public class DESTROY_1 : MonoBehaviour {
	
	
	void OnCollisionEnter(Collision car2){	
		if(car2.gameObject.tag == "Player" && CarControllerV2.Speed > 15){	
				gameObject.AddComponent("Rigidbody");
				gameObject.rigidbody.AddForce(Vector3.up * 10); 
				gameObject.GetComponent<Rigidbody>().mass = 50;
				gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
				gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;

		}
	}
}
