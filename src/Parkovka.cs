/*
 * Sets the shared PARK_FAILED flag, cleared on start, when a Player-tagged object hits it.
 */
using UnityEngine;

public class Parkovka : MonoBehaviour {

	public static int PARK_FAILED ;
	void Start () {
		PARK_FAILED  = 0 ;
	}
	void OnCollisionEnter( Collision other )
	{
		if ( other.gameObject.tag == "Player" )
		{PARK_FAILED = 1 ;}
	}
}
