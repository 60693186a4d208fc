/*
 * Chooses the scene lighting on start from Menu.TIME_REALITME_SELECT; values other than 0 or 1
 * leave everything as the scene set it.
 */
using UnityEngine;

public class REALTIME : MonoBehaviour {
	
	public GameObject CAMERA ;
	
	public GameObject LIGHTS ;
	public GameObject SKYDOME ;
	public void  Start () {
		if ( Menu.TIME_REALITME_SELECT == 0 )
		{
		LIGHTS.SetActive( true ) ;
		SKYDOME.SetActive( false ) ;
		CAMERA.gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox ;	
		}	
			
		// Skydome mode clears to a flat color and cuts the far clip plane to 300 units.
		if ( Menu.TIME_REALITME_SELECT == 1 )
		{
		LIGHTS.SetActive( false ) ;
		SKYDOME.SetActive( true ) ;
		CAMERA.gameObject.GetComponent<Camera>().clearFlags = CameraClearFlags.Color ;	
		CAMERA.gameObject.GetComponent<Camera>().farClipPlane = 300 ;	
		}
			
	}
	
	void  Update () {

	}
}
