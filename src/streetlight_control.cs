/*
 * Streetlight that shows its lamp and glow sprite at night, checked every fifteenth frame; while
 * the shared collision flag is 0 it sometimes flickers off and spawns a prefab above itself.
 */
using UnityEngine;

public class streetlight_control : MonoBehaviour {
	
	public GameObject LIGHT;
	public GameObject SPRITE;
	public static int COLLISION;
	public int SPARK;
	
		
	public GameObject thePrefab;
	public GameObject thePrefab2;
	public streetlight_control PCScript2;
	public dist_cow1 PCScript3;
	
		int spark_roll;
		
    void Start()
    {		
			// Each streetlight clears the shared collision flag at start, and Update lights lamps
			// only while it stays 0.
			DESTROY_ST.COLIISION = 0;
    		SPARK = 0;
    		LIGHT.SetActive(false);
    		SPRITE.SetActive(false);
    		
    		
    		if(weather.NIGHTT & !weather.DAYSS)
    		{
    			PCScript2.enabled = true;
    			PCScript3.enabled = true;
    			LIGHT.SetActive(true);
    			SPRITE.SetActive(true);
    			
    			}else	if (Menu.TIME_REALITME_SELECT == 0)
    			{
				PCScript2.enabled = false;
    			PCScript3.enabled = false;
    			SPRITE.SetActive(false);
    			LIGHT.SetActive(false);
				}
    			// This check is separate from the branch above, so real-time mode hides the lamp
    			// even at night until Update's next check relights it.
    			if (Menu.TIME_REALITME_SELECT == 1)
    			{
				PCScript2.enabled = true;
    			PCScript3.enabled = true;
    			LIGHT.SetActive(false);
    			SPRITE.SetActive(false);
    			
    			}
    			
    
    }
    
    
    void Update() 
	{
		
		
		if (Time.frameCount % 15 == 0) {
	 
	if (!weather.NIGHTT) {
		SPRITE.SetActive(false);
		
		LIGHT.SetActive(false);
		
		
		
		}
		
	if (weather.NIGHTT & DESTROY_ST.COLIISION == 0) {
		
		// The integer upper bound is exclusive, so there are 65 outcomes; a roll of 1 hides the
		// lamp until the next check.
		spark_roll = Random.Range(0,65);
		SPRITE.SetActive(true);
		
		LIGHT.SetActive(true);
		
		if (spark_roll == 1) {
		Instantiate(thePrefab2, transform.position + new Vector3(0,6,0), transform.rotation);
		SPRITE.SetActive(false);
		
		LIGHT.SetActive(false);
		}
		}
		}
	    }
    
    
    }
