/*
 * Sets up a scene from saved options and menu choices, then keeps rain and glass visuals in step
 * during play. Start maps PlayerPrefs values to post effects, sun intensity, far clip plane and
 * terrain detail, then turns the Menu selections into DAYS, NIGHT, RAIN and FOG and applies
 * lights, skybox and fog in blocks where later ones overwrite earlier ones. The four flags are
 * then copied into statics. Update runs the water-level dialog each frame and, every tenth frame,
 * birds, the water-level sign, rain meshes and the glass texture.
 */
using UnityEngine;

public class weather : MonoBehaviour {
	public float scrollSpeed = 0.05f;
	public Vignetting PCScript3;
	public music PCScript4;
	public ColorCorrectionCurves PCScript5;
	public FastBloom PCScript;
	public FastBloom PCScript2;
	public GameObject PTICHKI;
	public GameObject PTICHKI_night;
	public GameObject DAYLIGHT;
	public GameObject NIGHTLIGHT;
	public GameObject RAINLIGHT;
	
	public Material skybox_fog;
	public Material skybox_fog_glow;
	public Material skybox_day;
	public Material skybox_rain;
	public Material skybox_night;
	public GameObject RAIN_MESH;
	public GameObject RAIN_MESH2;
	
	/// <summary>
	/// Inspector values; Start replaces them only when a matching Menu selection is 1, so with no
	/// time chosen both keep their serialized values.
	/// </summary>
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
	public Texture REALTIME_GLASS; 
	private float offset;

	public GameObject camera;
	public GameObject WATER_LEVEL_SHOW; 
	public GameObject WATER_LEVEL_SHOW1; 
	public Sprite WATER_LEVEL_SHOW_ENG; 
	public GameObject ANIMALS; 
	
	
	public GameObject UTOPIL; 
	public Sprite UTOPIL_ENG; 
	public GameObject DAMAGE_LEVEL; 
	public Sprite DAMAGE_LEVEL_ENG; 
	public GameObject UTOP_OK; 
	private int TIMER_SHOW;
	private RaycastHit hit;
	

	void Start () {
	
		camera.GetComponent<GUILayer>().enabled = true;
		TIMER_SHOW = 0;
		if (PlayerPrefs.GetInt("LANGUAGE") == 0)
        {
			UTOPIL.GetComponent<SpriteRenderer>().sprite =  UTOPIL_ENG;
			WATER_LEVEL_SHOW1.GetComponent<SpriteRenderer>().sprite =  WATER_LEVEL_SHOW_ENG;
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
		
		if (PlayerPrefs.GetInt("SOUND_RADIO") == 0)
        {
			PCScript4.enabled = false;
		}
		if (PlayerPrefs.GetInt("SOUND_RADIO") == 1)
        {
			PCScript4.enabled = true;
		}
		
		
		// Settings are matched against exact values, so anything but 0 or 1 leaves the sun and
		// both bloom components as placed; glow on dims the sun from 1.1 to 0.85.
		if (PlayerPrefs.GetInt("GLOW") == 0)
        {
			DAYLIGHT.GetComponent<Light>().intensity = 1.1f;
			PCScript2.enabled = false;
			PCScript.enabled = false;
		}
		if (PlayerPrefs.GetInt("GLOW") == 1)
        {
			DAYLIGHT.GetComponent<Light>().intensity = 0.85f;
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
		
		// VIEW 0, 1 and 2 give far planes of 70, 110 and 170; any other value keeps the camera's
		// own.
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
		
		
		
// Алгоритм выбора погоды и времени дня 
		
		  if (Menu.TIME_DAY_SELECT == 1) 
		  {	
            DAYS = true;
			NIGHT = false;
          }
		  
		  // The checks run in sequence, so if several selections are 1 the later wins: night over
		  // day, rain over fog over sunny.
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
		  if (Menu.WEATHER_RAIN_SELECT == 1) 
		  {	
			RAIN = true;
			FOG = false;
          }
		 

		if (NIGHT)  
		{	
		  PTICHKI.SetActive(false);
		  PTICHKI_night.SetActive(true);
		  NIGHTLIGHT.SetActive(true);
		  DAYLIGHT.SetActive(false);		
		  RenderSettings.skybox = skybox_night;
		  RenderSettings.ambientLight = new Color32(59,88,111 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(0,0,0 , 255);
		  RenderSettings.fogDensity = 0.03f;
		  RenderSettings.fogEndDistance = 50;
		  
		}
		
		if (DAYS)  
		{	
		  PTICHKI_night.SetActive(false);
	      RenderSettings.skybox = skybox_day;
		  DAYLIGHT.SetActive(true);
		  NIGHTLIGHT.SetActive(false);
		  RenderSettings.ambientLight = new Color32(102,116,137 , 255);
		  RenderSettings.fog = true;
		  RenderSettings.fogColor = new Color32(160,195,216 , 255);
		  RenderSettings.fogDensity = 0.005f;
		  RenderSettings.fogEndDistance = 140;
		}
		
		// Fog replaces the skybox and fog values of whichever time block ran but keeps its lights
		// and ambient; the fast quality level gets the plain fog skybox, every other level the
		// glow one.
		if (FOG) 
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
		
		// Runs after the fog block so a clear night gets its night values back; a foggy night
		// keeps the fog skybox and colour.
		if (NIGHT == true & FOG == false) 
		{	
		  PTICHKI_night.SetActive(true);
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
		    // Rain swaps sun and moon for RAINLIGHT and hides both bird groups; the skybox follows
		    // the time of day.
		    CAR_GLASS.mainTexture = CAR_RAIN_GLASS; 
		   
		    DAYLIGHT.SetActive(false);
			NIGHTLIGHT.SetActive(false);
		    PTICHKI_night.SetActive(false);
		    PTICHKI.SetActive(false); 
			RAINLIGHT.SetActive(true); 
			RAIN_MESH.SetActive(true);
		
		    RenderSettings.skybox = skybox_day;
			
			if (NIGHT) 
			{	
	           RenderSettings.skybox = skybox_night;
			}
		
		   
		    // Density ends at 0.02 at night, or 0.003 by day with a 40 end distance and a lighter
		    // colour.
		    RenderSettings.fogDensity = 0.03f;
		   RenderSettings.fogEndDistance = 80;
		   RenderSettings.fogDensity = 0.02f;
          if (DAYS) 
		  {	
		  RenderSettings.fogDensity = 0.003f;
		  RenderSettings.fogColor = new Color32(131,158,176 , 255);
		  RenderSettings.fogEndDistance = 40;
		  }
			 
		 
		}
		
		DAYSS = DAYS;
	    NIGHTT = NIGHT;
		RAINS = RAIN;
		FOGS = FOG;
		
		
 
		// Higher GRAPHICS values draw trees farther and use a smaller heightmap pixel error; at 0
		// both tree distances are 0.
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



        // In state 2 the dialog stays shown, car control is set to 1 and the GUI layer off on
        // every frame until the player clicks UTOP_OK in view 1, which loads scene 0.
        if (waterline.SHOW_WATER_LEVEl == 2 )
        {
	           if  (Input.GetMouseButtonUp(0) & !PAUSE.PAUSES & SmenaKamera.VIEW == 1 ) 
				{ Ray rayS = Camera.main.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(rayS,out hit))
                         {
                             if(hit.collider.gameObject == UTOP_OK)
                               { 
                                // The return leaves Update right after the load is requested.
                                Application.LoadLevel(0);
                                return;
                               }
                         }
                }
				
				TIMER_SHOW = 0;
				UTOPIL.SetActive(true);
	            CarControllerV2.canControls = 1;
				camera.GetComponent<GUILayer>().enabled = false;
				
         }
		
		


		
		if (RAINS)
		{
		   // Derived from Time.time, not accumulated; with the default 0.05 the glass scrolls
		   // 0.00625 units per second in rain and about 0.0033 otherwise.
		   offset = Time.time * scrollSpeed / 8;	
		}
		if (!RAINS)
		{
		   offset = Time.time * scrollSpeed / 15;	
		}
		
	 CAR_GLASS.SetTextureOffset ("_MainTex", new Vector2(0.01f , offset));
	 if (Time.frameCount % 10 == 0) 
	 {
		// Birds follow day and night only in realtime mode outside the Siberia location.
		if (Menu.TIME_REALITME_SELECT == 1 & Menu.LOCATION_SYBERIA_SELECT == 0)
		
		{
			
			if (NIGHTT)  
			{	
			  PTICHKI.SetActive(false);
			  PTICHKI_night.SetActive(true);
			}
			if (DAYSS)  
			{	
			  PTICHKI.SetActive(true);
			  PTICHKI_night.SetActive(false);
			}
		
		}
		
		
		
	
		
		if (waterline.SHOW_WATER_LEVEl == 1)
		{
		
			WATER_LEVEL_SHOW.SetActive(true);
		}
		else
		{ 
		   WATER_LEVEL_SHOW.SetActive(false);
		}
	 
	 		
		if (RAINS)
		{
			// View 1 uses RAIN_MESH and any other view RAIN_MESH2, so one rain mesh is active
			// while it rains.
			if (SmenaKamera.VIEW == 1) 
			{
			RAIN_MESH.SetActive (true);
			RAIN_MESH2.SetActive (false);
			}
			
			if (SmenaKamera.VIEW != 1) 
			{
			RAIN_MESH.SetActive (false);
			RAIN_MESH2.SetActive (true);
			}
			
        }
		
		
	 
		// Uses the instance RAIN, not RAINS; off dirt, the glass shows the wiper texture while
		// wipers run, else the rain texture.
		if (DIRTLINE.ONDIRT == 0 & RAIN == true) 
		{
	      if (dvorniki.DVOR_Control_static == false)
		  {
		    CAR_GLASS.mainTexture = CAR_RAIN_GLASS;
		  }
		   if (dvorniki.DVOR_Control_static == true)
		  {
		    CAR_GLASS.mainTexture = CAR_RAIN_DVORN_GLASS;
		  }
		   }
	  
	    // Checked last, so realtime mode overrides any rain glass chosen above.
	    if (Menu.TIME_REALITME_SELECT == 1)
		  {
		    CAR_GLASS.mainTexture = REALTIME_GLASS;
		  }
	
      }

}
}
