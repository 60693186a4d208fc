using UnityEngine;

/// <summary>
/// Distance switch: keeps LIGHT on only while the main camera is within DISTANCE.
/// </summary>
public class dist_cow1 : MonoBehaviour {

	public GameObject LIGHT;
	public float DISTANCE = 150f;

	void Update()
	{
		LIGHT.SetActive(Vector3.Distance(Camera.main.transform.position, transform.position) < DISTANCE);
	}
}
