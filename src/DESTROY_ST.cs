/*
 * A fast hit from the Player (CarControllerV2.Speed above 15) hides the SPRITE and LIGHT objects
 * and sets the static COLIISION to 1. It then spawns two prefabs above this object and turns the
 * object into a 50-mass physics body pushed upward.
 */
using UnityEngine;

public class DESTROY_ST : MonoBehaviour {
	
	public GameObject LIGHT;
	public GameObject SPRITE;
	public GameObject thePrefab;
	public GameObject thePrefab2;
	
	/// <summary>
	/// Any instance sets this to 1, and nothing in this class resets it.
	/// </summary>
	public static int COLIISION;
	public static int SPARK;
	
	void OnCollisionEnter(Collision car2){
		
		if(car2.gameObject.tag == "Player" && CarControllerV2.Speed > 15 && !gameObject.GetComponent<Rigidbody>()){	
				SPRITE.SetActive(false);
				LIGHT.SetActive(false);
				
				COLIISION = 1;
				
				// thePrefab spawns 2 units above the object, the spark thePrefab2 6 units above.
				Instantiate(thePrefab, transform.position + new Vector3(0, 2, 0), transform.rotation);
				Instantiate(thePrefab2, transform.position + new Vector3(0, 6, 0), transform.rotation);
 
				gameObject.AddComponent("Rigidbody");
				gameObject.rigidbody.AddForce(Vector3.up * 10); 
				gameObject.GetComponent<Rigidbody>().mass = 50;
				gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
				gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;

		}
	}
}
