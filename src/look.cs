using UnityEngine;

/// <summary>
/// CamManager's orbit camera: turns the camera around the followed truck while the pointer drags.
/// </summary>
public class look : MouseOrbit {
}
