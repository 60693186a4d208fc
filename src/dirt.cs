using UnityEngine;

/// <summary>
/// Plays dirt sound above speed 18 and spawns dirt effects from this transform.
/// </summary>
public class dirt : MonoBehaviour {
int spawn_tick;
public GameObject dirt_sound;
public GameObject dirts;
public GameObject dirts_nnight;
int show_dust;
private RaycastHit hits;

	// Use this for initialization
	void Start () {
	dirt_sound.gameObject.SetActive(false);
	spawn_tick=1;
	// PUL is read once at Start; a later change takes effect only after reload.
	show_dust = PlayerPrefs.GetInt("PUL");
	
	}

	// Update is called once per frame
	void Update () {
	if(Time.frameCount % 20 ==0)
	{
	// At exactly 18 neither branch runs, so the sound keeps its previous state.
	if(CarControllerV2.Speed < 18)
		{
		dirt_sound.gameObject.SetActive(false);
		}
	if(CarControllerV2.Speed > 18)
	{
	dirt_sound.gameObject.SetActive(true);
	}
	}
	if(show_dust==1 & PAUSE.PAUSES == false)
	{
	// spawn_tick cycles 0..11, so an effect spawns at most once every 12 frames, for example 5 per
	// second at 60 fps.
	spawn_tick=spawn_tick+1;
		if(spawn_tick >11)
		{
			spawn_tick=0;
		}
	if(spawn_tick == 0 && CarControllerV2.Speed > 18  && CarChange.selectScreen == false && 
	DIRTLINE.ONDIRT != 1 && CarControllerV2.EngineTORMOZZ != 1)
	{
	// Daytime without rain uses dirts; rain or night uses dirts_nnight, and both branches can
	// spawn in one frame.
	if(weather.DAYSS & !weather.RAINS)
	{
	Instantiate(dirts, transform.position, transform.rotation);
	}
	if(weather.RAINS || weather.NIGHTT)
	{
	Instantiate(dirts_nnight, transform.position, transform.rotation);
	}
	}
	}

	}
}
