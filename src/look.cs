using UnityEngine;

/// <summary>
/// CamManager's orbit camera: turns the camera around the followed truck while the pointer drags.
/// </summary>
public class look : MouseOrbit {

	// The truck is known only once Select hands it to CamManager: orbit the one SmoothFollow follows.
	void FixedUpdate()
	{
		target = GetComponent<SmoothFollow>().target;
	}
}
