/*
 * Shows a label with the frame rate, computed as 1 / Time.deltaTime on each GUI call; a 0.02 s
 * frame gives 50.
 */
using UnityEngine;

public class FPS : MonoBehaviour {
	void OnGUI()
	{
		float fps = 1.0f / Time.deltaTime;
		GUILayout.Label("FPS = " + fps);
	}
}
