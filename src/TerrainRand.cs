/*
 * Holds edit-mode settings: a prefab, a count defaulting to 1000, and per-axis rotation values.
 */
using UnityEngine;
  
[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour 
{
	public GameObject prefab;
	public int count = 1000;
		
	public float randomRotationX ;
	public float randomRotationY ;	
	public float randomRotationZ;
}
