using UnityEngine;

/// <summary>
/// Search mode: each fuel tank that the Player's truck reaches counts once into TEXTS.FINDS and
/// disappears.
/// </summary>
public class GAME_TYPE : MonoBehaviour {

	public GameObject[] TANKS;
	public float DISTANCE = 3f;

	void Update()
	{
		foreach (GameObject car in GameObject.FindGameObjectsWithTag("Player"))
		{
			foreach (GameObject tank in TANKS)
			{
				if (tank.activeSelf && Vector3.Distance(car.transform.position, tank.transform.position) < DISTANCE)
				{
					tank.SetActive(false);
					TEXTS.FINDS++;
				}
			}
		}
	}
}
