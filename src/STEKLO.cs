/*
 * Every tenth frame, once the static TRESHINA is 1, shifts the glass texture offset if car speed
 * exceeds 38, then clears the flag.
 */
using UnityEngine;

public class STEKLO : MonoBehaviour {
    public static int TRESHINA;
	public Material STEKLO2;
	private int rand;
    // Use this for initialization
    void Start () {
	TRESHINA = 0;
	STEKLO2.mainTextureOffset = new Vector2(90 , 90);
    }

    void Update () {
	
	 if (Time.frameCount % 10 == 0)
	 { 
	   if (TRESHINA == 1)
		 {
	   rand = Random.Range(0,50);
		 if (CarControllerV2.Speed > 38 )
           {
	       STEKLO2.mainTextureOffset = new Vector2(0.1f , 0.2f);
		   }
		   TRESHINA = 0;
		   
	    }
	 }
	}
}
