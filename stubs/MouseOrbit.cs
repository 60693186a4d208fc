// Stand-in for the orbit camera of Unity's standard assets (not that code), written from its
// callers: while the pointer drags, turns the camera around its target at its distance.
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	float x, y;

	void Update()
	{
		if (!target || !Input.GetMouseButton(0)) return;
		x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
		Quaternion rotation = Quaternion.Euler(y, x, 0);
		transform.rotation = rotation;
		transform.position = target.position + rotation * new Vector3(0, 0, -distance);
	}
}
