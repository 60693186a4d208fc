/*
 * Every 20th frame, checks whether this object is over 8 units from Truck while DOSTAVKA_MODE.DOST
 * is below 4. If so, it switches to view 1, hides the mobile GUI and truck mesh, shows the
 * cargo-lost image and sets the static LOST to 1. Start resets LOST and swaps the sprite when
 * LANGUAGE is 1.
 */
using UnityEngine;

public class proverkaGRUZ : MonoBehaviour {
private float dist;
public Transform Truck;
private RaycastHit hit;
public Sprite cargolost_img_RUS;
public GameObject cargolost_img;
public GameObject TRUECKMESH;
public GameObject MOBILEGUI;
public static int LOST;
            
	// Use this for initialization
	void Start () {
LOST=0;
  if (PlayerPrefs.GetInt("LANGUAGE")==1){
 cargolost_img.GetComponent<SpriteRenderer>().sprite=cargolost_img_RUS;
  }
	}
	
	// Update is called once per frame
	void Update () {

 if (Time.frameCount%20 == 0){
        float distanse = Vector3.Distance(Truck.position, transform.position);
 

 if (distanse > 8 & DOSTAVKA_MODE.DOST<4){
 SmenaKamera.VIEW=1;
MOBILEGUI.SetActive(false);
TRUECKMESH.SetActive(false);
cargolost_img.SetActive(true);
LOST=1;
 }

 }
	}
}
