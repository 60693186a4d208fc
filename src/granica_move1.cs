using UnityEngine;

public class granica_move1 : MonoBehaviour {

	private	float scrollSpeed;
	private	float offset;

	public Material OBJECT;


	// Use this for initialization
	void Start () {
		scrollSpeed = 4.5f;
	}
	
	// Update is called once per frame
	void Update () {
		// Offset grows by 4.5/100 per second of scaled game time, e.g. 0.45 after 10 seconds.
		offset = Time.time * scrollSpeed/100;
		OBJECT.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
	}
}
