/*
 * Sets up a scene from saved options and menu choices with its own light and fog values. Start
 * toggles post effects, radio, animals and terrain detail from PlayerPrefs, gives nine car
 * materials their dirt textures, then turns Menu selections into DAYS, NIGHT, RAIN and FOG and
 * applies lights, skybox and fog in blocks where later ones overwrite earlier ones. The snow
 * selection drives the RAIN flag, and the final flags go into weather's statics. Every twentieth
 * frame Update chooses the glass texture from time of day, wipers and ground.
 */
using UnityEngine;

public class weather_zima : MonoBehaviour {

    public Texture REALTIME_GLASS;
	public Material car1;
	public Material car222;
	public Material car3;
	public Material car4;
	public Material car5;
	public Material car6;
	public Material car7;
	public Material car8;
	public Material car9;
	public Texture DIRTSSSS;
	public Texture DIRTSSSS2;
	public Texture DIRTSSSS3;
	public Texture DIRTSSSS4;
	public Texture DIRTSSSS5;
	public Texture DIRTSSSS6;
	public Texture DIRTSSSS7;
	public Texture DIRTSSSS8;
	public Texture DIRTSSSS9;

	public float scrollSpeed = 5.5f;
	public Vignetting PCScript3;
	public FastBloom PCScript;
	public FastBloom PCScript2;
	public GameObject PTICHKI;
	public GameObject DAYLIGHT;
	public GameObject NIGHTLIGHT;
	public GameObject RAINLIGHT;
	
	public Material skybox_fog;
	public Material skybox_fog_glow;
	public Material skybox_day;
	public Material skybox_rain;
	public Material skybox_night;
	public Material skybox_night_fog;
	public GameObject RAIN_MESH;
	public GameObject RAIN_MESH2;
	
	public bool DAYS;
	public bool NIGHT;
	public static bool FOGS;
	public static bool DAYSS;
	public static bool NIGHTT;
	public static bool RAINS;
	public bool RAIN;
	public bool FOG;
	
	public Material CAR_GLASS; 
	public Texture CAR_RAIN_GLASS;
	public Texture CAR_RAIN_GLASS_NIGHT;
	public Texture CAR_RAIN_DVORN_GLASS; 
    public music PCScript4;
	public ColorCorrectionCurves PCScript5; 	
	public GameObject ANIMALS; 
	public GameObject camera;

	public GameObject DAMAGE_LEVEL; 
	public Sprite DAMAGE_LEVEL_ENG; 

	void Start () {
	
		
	    if (PlayerPrefs.GetInt("LANGUAGE") == 0)
        {
			DAMAGE_LEVEL.GetComponent<SpriteRenderer>().sprite =  DAMAGE_LEVEL_ENG;
		}





		
		if (PlayerPrefs.GetInt("COLORFX") == 0)
        {
			PCScript5.enabled = false;
		}
		if (PlayerPrefs.GetInt("COLORFX") == 1)
        {
			PCScript5.enabled = true;
		}

		// Animals setting 0 hides them; any other value leaves them as placed.
		if (PlayerPrefs.GetInt("ANIMALS") == 0)
        {
			ANIMALS.SetActive(false);
		}
		
		camera.GetComponent<GUILayer>().enabled = true;
		
		if (PlayerPrefs.GetInt("SOUND_RADIO") == 0)
        {
			PCScript4.enabled = false;
		}
		if (PlayerPrefs.GetInt("SOUND_RADIO") == 1)
        {
			PCScript4.enabled = true;
		}
		
		
		// Both rain meshes start hidden; only the RAIN block below shows them again.
		RAIN_MESH.SetActive(false);
		RAIN_MESH2.SetActive(false);
		// car1 to car9 get their matching dirt textures.
		car1.mainTexture = DIRTSSSS; 
		car222.mainTexture = DIRTSSSS2; 
		car3.mainTexture = DIRTSSSS3; 
		car4.mainTexture = DIRTSSSS4; 
		car5.mainTexture = DIRTSSSS5;
		car6.mainTexture = DIRTSSSS6; 
		car7.mainTexture = DIRTSSSS7; 
		car8.mainTexture = DIRTSSSS8; 
		car9.mainTexture = DIRTSSSS9; 
		
		
		// The sun is dimmer than in weather: 0.7 without glow, 0.5 with bloom on.
		if (PlayerPrefs.GetInt("GLOW") == 0)
        {
			DAYLIGHT.GetComponent<Light>().intensity = 0.7f;
			PCScript2.enabled = false;
			PCScript.enabled = false;
		}
		if (PlayerPrefs.GetInt("GLOW") == 1)
        {
			DAYLIGHT.GetComponent<Light>().intensity = 0.5f;
			PCScript2.enabled = true;
			PCScript.enabled = true;
		}
		
		if (PlayerPrefs.GetInt("BLUR") == 0)
        {
			PCScript3.enabled = false;
		}
		if (PlayerPrefs.GetInt("BLUR") == 1)
        {
			PCScript3.enabled = true;
		}
		
		// VIEW sets the far plane only when realtime mode is off; in realtime mode the camera
		// keeps its own value.
		if (Menu.TIME_REALITME_SELECT == 0)
		{
		if (PlayerPrefs.GetInt("VIEW") == 0) 
		{	           
			Camera.main.farClipPlane = 70;
		}
		if (PlayerPrefs.GetInt("VIEW") == 1) 
		{	
			Camera.main.farClipPlane = 110;
		}
		if (PlayerPrefs.GetInt("VIEW") == 2) 
		{	
			Camera.main.farClipPlane = 170;
		}
		}
		
		
		
// Алгоритм выбора погоды и времени дня 
		
		  if (Menu.TIME_DAY_SELECT == 1) 
		  {	
            DAYS = true;
			NIGHT = false;
          }
		  
		  // Later checks win when several selections are 1: night over day, snow over fog over
		  // sunny.
		  if (Menu.TIME_NIGHT_SELECT == 1)
		  {	
            NIGHT = true;
			DAYS = false;
          }
		  if (Menu.WEATHER_SUNNY_SELECT == 1) 
		  {	
			RAIN = false;
			FOG = false;
          }
		  if (Menu.WEATHER_FOG_SELECT == 1)
		  {	
            RAIN = false;
			FOG = true;
          }
		  // Snow reuses the RAIN flag, so every RAIN branch below and in Update runs for the snow
		  // choice.
		  if (Menu.WEATHER_SNOW_SELECT == 1) 
		  {	
			RAIN = true;
			FOG = false;
          }
		 

		if (NIGHT)  
		
		{	
		 
		  NIGHTLIGHT.SetActive(true);
		  DAYLIGHT.SetActive(false);		
		  RenderSettings.skybox = skybox_night;
		  // This darker ambient lasts only on foggy nights; on a clear night the later block
		  // resets it to (59,88,111).
		  RenderSettings.ambientLight = new Color32(38 , 46,	53 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(0,0,0 , 255);
		  RenderSettings.fogDensity = 0.04f;
		  RenderSettings.fogEndDistance = 50;
		  
		}
		
		if (DAYS)  
		{	
		  RenderSettings.skybox = skybox_day;
		  RAINLIGHT.SetActive(false);
		  DAYLIGHT.SetActive(true);
		  NIGHTLIGHT.SetActive(false);
		  RenderSettings.ambientLight = new Color32(102,116,137 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(160,195,216 , 255);
		  RenderSettings.fogDensity = 0.005f;
		  RenderSettings.fogEndDistance = 140;
		}
		
		if (FOG) 
		{	
		// Fog is split by time: day gets the quality-dependent fog skybox, night ends on
		// skybox_night_fog with a grey fog colour; neither branch touches lights or ambient.
		if (DAYS)  
		{	
		if (QualitySettings.currentLevel == QualityLevel.Fast) 
		{
		    RenderSettings.skybox = skybox_fog;
		}
		if (QualitySettings.currentLevel != QualityLevel.Fast) 
		{
		    RenderSettings.skybox = skybox_fog_glow;
		}
		RenderSettings.fogColor = new Color32(117,132,142 , 255);
		RenderSettings.fogDensity = 0.1f;
		RenderSettings.fogEndDistance = 30;
		}
		
		if (NIGHT)  
		{	
            RenderSettings.skybox = skybox_night;
		    RenderSettings.skybox = skybox_night_fog;
		    RenderSettings.fogColor = new Color32(50,57,62 , 255);
		    RenderSettings.fogDensity = 0.1f;
		    RenderSettings.fogEndDistance = 30;
		}
		}
		
		// Runs after fog, so only a clear night gets the night skybox, black fog and the brighter
		// ambient.
		if (NIGHT == true & FOG == false) 
		{	
		  NIGHTLIGHT.SetActive(true);
		  DAYLIGHT.SetActive(false);		
		  RenderSettings.skybox = skybox_night;
		  RenderSettings.ambientLight = new Color32(59,88,111 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(0,0,0 , 255);
		  RenderSettings.fogDensity = 0.03f;
		  RenderSettings.fogEndDistance = 50;
		}
// Дождь

		if (RAIN) 
		{	
			// Day skybox first, replaced only at night; each time branch resets its own lights and
			// fog, so RAINLIGHT stays off and the scene looks like clear weather apart from both
			// meshes being shown.
			RenderSettings.skybox = skybox_day;
		  
		if (DAYS)  
		{	
		  RenderSettings.ambientLight = new Color32(102,116,137 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(160,195,216 , 255);
		  RenderSettings.fogDensity = 0.005f;
		  RenderSettings.fogEndDistance = 140;
		  RAINLIGHT.SetActive(false);
		  DAYLIGHT.SetActive(true);
		  NIGHTLIGHT.SetActive(false);
		}
		if (NIGHT)  
		{	
            RenderSettings.skybox = skybox_night;
			RenderSettings.ambientLight = new Color32(59,88,111 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(0,0,0 , 255);
		  RenderSettings.fogDensity = 0.03f;
		  RenderSettings.fogEndDistance = 50;
		  RAINLIGHT.SetActive(false);
		  DAYLIGHT.SetActive(false);
		  NIGHTLIGHT.SetActive(true);
		}
			RAIN_MESH.SetActive(true);
			RAIN_MESH2.SetActive(true);
		}
		
		// The shared scripts (dirt, shaders, street lights, water) read weather's static copies.
		weather.DAYSS = DAYS;
	    weather.NIGHTT = NIGHT;
		weather.RAINS = RAIN;
		weather.FOGS = FOG;
		
		
 
		if (PlayerPrefs.GetInt("GRAPHICS") == 2)
         {
            
		   Terrain.activeTerrain.treeDistance = 80;
		   Terrain.activeTerrain.treeBillboardDistance = 60;
           Terrain.activeTerrain.heightmapPixelError = 40;
                                  
         }
		 
		if (PlayerPrefs.GetInt("GRAPHICS") == 1)
         {
			   Terrain.activeTerrain.treeDistance = 60;
			   Terrain.activeTerrain.treeBillboardDistance = 50;
		       Terrain.activeTerrain.heightmapPixelError = 50;
         }
	 
	    if (PlayerPrefs.GetInt("GRAPHICS") == 0)
        {  
		   Terrain.activeTerrain.treeDistance = 0;
           Terrain.activeTerrain.heightmapPixelError = 80;
		   Terrain.activeTerrain.treeBillboardDistance = 0;
        }
	}
	void Update () {




	 // Runs every twentieth frame. At night the night glass is set here and the rain checks below
	 // skip night, so it stays unless realtime mode overrides it.
	 if (Time.frameCount % 20 == 0) 
	 {
		if (NIGHT) 
	    {
		    CAR_GLASS.mainTexture = CAR_RAIN_GLASS_NIGHT;
	    }
	
	
		// Off dirt in daytime snow, the wiper texture shows while wipers run, else the rain
		// texture.
		if (DIRTLINE.ONDIRT == 0 & RAIN == true) 
		{
	      if (dvorniki.DVOR_Control_static == false & NIGHT == false)
		  {
		    CAR_GLASS.mainTexture = CAR_RAIN_GLASS;
		  }
		  
		  if (dvorniki.DVOR_Control_static == true & NIGHT == false)
		  {
		    CAR_GLASS.mainTexture = CAR_RAIN_DVORN_GLASS;
		  }
		   }
		  
		  
		  // Checked last, so realtime mode overrides every texture chosen above.
		  if (Menu.TIME_REALITME_SELECT == 1)
		  {
		    CAR_GLASS.mainTexture = REALTIME_GLASS;
		  }
	
      }

}
}
