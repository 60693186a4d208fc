/*
 * Sets up this object's Camera once at start from the menu's time selection: real-time mode gets a
 * solid background and a longer view distance.
 */
using UnityEngine;

public class kabina_realtime : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		// Any value other than 0 or 1 leaves the camera's settings unchanged.
		if (Menu.TIME_REALITME_SELECT == 1)
		{
			gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
			gameObject.GetComponent<Camera>().farClipPlane = 300f;
		}
		
		if (Menu.TIME_REALITME_SELECT == 0)
		{
			gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
			gameObject.GetComponent<Camera>().farClipPlane = 100f;
		}
	}

}
