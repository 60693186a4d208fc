/*
 * At scene start, enables or disables five components according to static mode flags from Menu,
 * PARKOVKA_MODE, DOSTAVKA_MODE and Career.
 */
using UnityEngine;

public class SCRIPT_CONTROL : MonoBehaviour {
	
	public ORIENTATION PCScript1;
	public DOSTAVKA_MODE PCScript2;
	public CARRER_MODE PCScript3;
	public GAME_TYPE PCScript4;
	public PARKOVKA_MODE PCScript5;
	
	void Start()
	{
		// PCScript5 is set only outside Syberia, and in Syberia it keeps whatever enabled state it
		// had.
		if(Menu.LOCATION_SYBERIA_SELECT == 0)
		{
			if(PARKOVKA_MODE.PARKOVKA_MODES == 0)
			{
				PCScript5.enabled = false;
			}
			if(PARKOVKA_MODE.PARKOVKA_MODES == 1)
			{
				PCScript5.enabled = true;
			}
		}
		
		if(Menu.ORIENT_MODE == 1)
		{
			PCScript1.enabled = true;
		}
		if(Menu.ORIENT_MODE == 0)
		{
			PCScript1.enabled = false;
		}
		
		if(Menu.SEARCH_MODE == 1)
		{
			PCScript4.enabled = true;
		}
		if(Menu.SEARCH_MODE == 0)
		{
			PCScript4.enabled = false;
		}
		
		if(DOSTAVKA_MODE.DOSTAVKA_MODES == 1)
		{
			PCScript2.enabled = true;
		}
		if(DOSTAVKA_MODE.DOSTAVKA_MODES == 0)
		{
			PCScript2.enabled = false;
		}
		
		// Any positive CARRER_MODE enables PCScript3, while negative values leave it unchanged.
		if(Career.CARRER_MODE > 0)
		{
			PCScript3.enabled = true;
		}
		if(Career.CARRER_MODE == 0)
		{
			PCScript3.enabled = false;
		}
	}		
}
