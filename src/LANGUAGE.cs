/*
 * Lets the player pick a language by clicking RUS or ENG. The choice is stored in LANG and under
 * the PlayerPrefs key LANGUAGE, as 1 for RUS and 0 for ENG. Every twentieth frame, the code shows
 * the matching menu and camera objects and greys out the button that was not chosen.
 */
using UnityEngine;

public class LANGUAGE : MonoBehaviour {
	
	RaycastHit hit;
	public AudioClip CLICK;
	public GameObject RUS;
	public GameObject ENG;
	
	public GameObject RUS_MENU;
	public GameObject ENG_MENU;
	public GameObject RUS_CAM;
	public GameObject ENG_CAM;
	
	int LANG;
	
	void Start()
	{
		// GetInt returns 0 for a missing key, so ENG is the default.
		LANG = PlayerPrefs.GetInt("LANGUAGE");
	}
	
	void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == RUS)
				{ 
					AudioSource.PlayClipAtPoint(CLICK, new Vector3(0, 1, -10));
					PlayerPrefs.SetInt("LANGUAGE", 1);	
					LANG = 1;
				}
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == ENG)
				{
					PlayerPrefs.SetInt("LANGUAGE", 0);
					AudioSource.PlayClipAtPoint(CLICK, new Vector3(0, 1, -10));
					LANG = 0;
				}
			}
		}
		
		// The visuals can lag behind a click by up to 19 frames.
		if(Time.frameCount%20 == 0)
		{
			
			
			if(LANG == 0)
			{
				RUS_MENU.SetActive(false);
				ENG_MENU.SetActive(true);
				RUS_CAM.SetActive(false);
				ENG_CAM.SetActive(true);	
				RUS.renderer.material.color = Color.gray;
				ENG.renderer.material.color = Color.white;
			}
			
			if(LANG == 1)
			{
				RUS_MENU.SetActive(true);
				ENG_MENU.SetActive(false);
				RUS_CAM.SetActive(true);
				ENG_CAM.SetActive(false);
				ENG.renderer.material.color = Color.gray;
				RUS.renderer.material.color = Color.white;
			}
		}
	}
}
