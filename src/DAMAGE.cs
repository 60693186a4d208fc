using UnityEngine;

/// <summary>
/// On the truck: counts the driven truck's hard hits in DAMAGES1, shows the damage sign and asks
/// STEKLO for the cracked glass.
/// </summary>
public class DAMAGE : MonoBehaviour {

	public static int DAMAGES1;
	// Speed of the hit in km/h above which it counts.
	public float HARD_HIT = 30f;
	public GameObject DAMAGE_LEVEL;

	void Start()
	{
		DAMAGES1 = 0;
	}

	void OnCollisionEnter(Collision other)
	{
		if (GetComponent<CarControllerV2>().canControl && other.relativeVelocity.magnitude * 3.6f > HARD_HIT)
		{
			DAMAGES1++;
			DAMAGE_LEVEL.SetActive(true);
			STEKLO.TRESHINA = 1;
		}
	}
}
