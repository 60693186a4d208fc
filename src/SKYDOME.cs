using UnityEngine;

public class SKYDOME : MonoBehaviour {
	
	public Transform CAMERA;
	
    // Use this for initialization
    void Start () {
   
    }
   
    // Update is called once per frame
    void Update () {
        // Follows the camera's position only, not its rotation, so the dome stays centred on the
        // viewer.
        transform.position = new Vector3(CAMERA.transform.position.x, CAMERA.transform.position.y, CAMERA.transform.position.z);
    }
}
