/*
 * Inverts backface winding only while this camera renders, restoring it after rendering and on
 * destroy, and points the camera at the shared reflection texture.
 */
using UnityEngine;

public class ReflectionCameraControl : MonoBehaviour {

	void OnPreRender () {
		GL.SetRevertBackfacing(true);
	}
	
	void OnPostRender () {
		GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
	 	GL.SetRevertBackfacing(false);
	}
	
	void OnDestroy () {
		GL.SetRevertBackfacing(false);
	}	
}
