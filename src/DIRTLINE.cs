using UnityEngine;

/// <summary>
/// A trigger zone on a dirt stretch: ONDIRT is 1 while the Player is inside.
/// </summary>
public class DIRTLINE : MonoBehaviour {

	public static int ONDIRT;

	void Start()
	{
		ONDIRT = 0;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			ONDIRT = 1;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			ONDIRT = 0;
		}
	}
}
