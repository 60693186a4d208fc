using UnityEngine;

/// <summary>
/// Shows the mobile controls once and the found-items counter in search mode.
/// </summary>
public class TEXTS : MonoBehaviour {
public GameObject MOBILE_GUI;
public static int WELCOME;
public GUIText FIND_GUI1;
public GUIText FIND_GUI2;
public GUISkin skin;
int show_PEDAL;
public float second=10;
public static int FINDS=0;

	// Use this for initialization
	void Start () {
	show_PEDAL=0;
	// Statics are reset in Start because their values otherwise carry over between scene loads.
	FINDS=0;
	WELCOME=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
// Every 20 frames, the mobile GUI is activated once, after leaving the select screen while
// unpaused; show_PEDAL stops repeats.
if(Time.frameCount % 20 ==0)
{
if(CarChange.selectScreen == false & PAUSE.PAUSES == false)
{
if(show_PEDAL==0)
{
MOBILE_GUI.SetActive(true);
show_PEDAL=1;
}
}
}
}

void OnGUI()
{
if(Menu.SEARCH_MODE==1)
{
// Past 100 finds the texts are no longer updated, so they keep showing 100/100.
if(FINDS <= 100)
{
FIND_GUI1.GetComponent<GUIText>().guiText.enabled = true;
FIND_GUI1 = FIND_GUI1.GetComponent<GUIText>();
FIND_GUI1.text ="Found fuel tanks: " + FINDS + "/100";
FIND_GUI2.GetComponent<GUIText>().guiText.enabled = true;
FIND_GUI2 = FIND_GUI2.GetComponent<GUIText>();
FIND_GUI2.text ="Найдено обьектов: " + FINDS + "/100";
}
}
}

}
