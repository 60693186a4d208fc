/*
 * Chooses this object's material once at start: HHH when weather.NIGHTT is set, otherwise GGG.
 */
using UnityEngine;

public class shaders : MonoBehaviour {
public GameObject trees;
public Material HHH;
public Material GGG;


	// Use this for initialization
	void Start () {
if (!weather.NIGHTT){
gameObject.renderer.material=GGG;
}
if (weather.NIGHTT){
gameObject.renderer.material=HHH;
}
		}//etart

	
}
