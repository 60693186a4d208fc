/*
 * At scene start, shows RUS_CAM or ENG_CAM by the stored LANGUAGE preference: 1 selects RUS, and 0
 * (also the missing-key default) selects ENG.
 */
using UnityEngine;

public class LANGUAGE_GARAGE : MonoBehaviour {
	
	RaycastHit hit;
	
	public GameObject RUS_CAM;
	public GameObject ENG_CAM;
	
	int LANG;
	
	void Start()
	{
		if (PlayerPrefs.GetInt("LANGUAGE") == 0)
		{
			RUS_CAM.SetActive(false);
			ENG_CAM.SetActive(true);	
		}
			
		if (PlayerPrefs.GetInt("LANGUAGE") == 1)
		{
			RUS_CAM.SetActive(true);
			ENG_CAM.SetActive(false);
		}
	}
}
