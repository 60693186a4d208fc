// Stand-in for the follow camera of Unity's standard assets (not that code), written from
// CamManager's calls: keeps the camera behind and above its target; with look 0 it also turns the
// camera to face the target, with 1 it leaves the turning to the orbit script.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public int look;

	void Update()
	{
		if (!target) return;
		Vector3 back = target.forward;
		back.y = 0;
		if (back.magnitude < 0.001f) back = Vector3.forward;
		transform.position = target.position - back / back.magnitude * distance + Vector3.up * height;
		if (look == 0)
		{
			Vector3 d = target.position - transform.position;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			transform.eulerAngles = new Vector3(-(float)System.Math.Atan2(d.y, flat) * Mathf.Rad2Deg, (float)System.Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
