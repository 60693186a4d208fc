/*
 * Runs once at scene start. It shows the region object that matches the Menu location flags and
 * switches each selected region's RUS or ENG camera object by the stored LANGUAGE preference. Only
 * flags equal to 1 act, and a later change of the preference has no effect here.
 */
using UnityEngine;

public class LANGUAGE_CARRER : MonoBehaviour {
	
	RaycastHit hit;
	
	public GameObject URAL;
	public GameObject SYBERIA;
	public GameObject KAMCHATKA;
	public GameObject RUS1_CAM;
	public GameObject ENG1_CAM;
	public GameObject RUS2_CAM;
	public GameObject ENG2_CAM;	
	public GameObject RUS3_CAM;
	public GameObject ENG3_CAM;
	
	int LANG;
	
	void Start()
	{
		// Ural is the region when no other one was chosen.
		if (Menu.LOCATION_SYBERIA_SELECT == 0 && Menu.LOCATION_KAMCHATKA_SELECT == 0)
		{
			Menu.LOCATION_URAL_SELECT = 1;
		}
		
		// A stored value other than 0 or 1 leaves every camera object untouched.
		if (PlayerPrefs.GetInt("LANGUAGE") == 0)
		{
			if(Menu.LOCATION_URAL_SELECT == 1)
			{
				RUS1_CAM.SetActive(false);
				ENG1_CAM.SetActive(true);	
			}
			if(Menu.LOCATION_SYBERIA_SELECT == 1)
			{
				RUS2_CAM.SetActive(false);
				ENG2_CAM.SetActive(true);	
			}			
			if(Menu.LOCATION_KAMCHATKA_SELECT == 1)
			{
				RUS3_CAM.SetActive(false);
				ENG3_CAM.SetActive(true);	
			}
		}
			
		if (PlayerPrefs.GetInt("LANGUAGE") == 1)
		{
			if(Menu.LOCATION_URAL_SELECT == 1)
			{
				RUS1_CAM.SetActive(true);
				ENG1_CAM.SetActive(false);
			}
			if(Menu.LOCATION_SYBERIA_SELECT == 1)
			{
				RUS2_CAM.SetActive(true);
				ENG2_CAM.SetActive(false);
			}
			if(Menu.LOCATION_KAMCHATKA_SELECT == 1)
			{
				RUS3_CAM.SetActive(true);
				ENG3_CAM.SetActive(false);
			}
		}

		// These branches are not exclusive, so with several flags at 1 the last matching check
		// decides which region stays active.
		if(Menu.LOCATION_URAL_SELECT == 1)
		{URAL.SetActive(true);SYBERIA.SetActive(false);KAMCHATKA.SetActive(false);}
		if(Menu.LOCATION_SYBERIA_SELECT == 1)
		{URAL.SetActive(false);SYBERIA.SetActive(true);KAMCHATKA.SetActive(false);}
		if(Menu.LOCATION_KAMCHATKA_SELECT == 1)
		{URAL.SetActive(false);SYBERIA.SetActive(false);KAMCHATKA.SetActive(true);}
				
	}
}
