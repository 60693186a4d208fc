// Stand-in for the sky dome asset TOD_Sky (outside code, not that code), with only what
// TOD_Animation reads: the two cloud layers' scales that wrap the cloud offset.
using UnityEngine;

public class TOD_Sky : MonoBehaviour
{
	public TOD_CloudParameters Clouds = new TOD_CloudParameters();
}

[System.Serializable]
public class TOD_CloudParameters
{
	public Vector2 Scale1 = new Vector2(3, 3);
	public Vector2 Scale2 = new Vector2(7, 7);
}
