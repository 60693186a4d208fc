/*
 * Moves the object toward +x at 18 units per second, resetting it to x=11000 once it passes 12900.
 */
using UnityEngine;

public class sam : MonoBehaviour {
	public int xx;
	

  void Update() 
{

		transform.position -= Vector3.left * Time.deltaTime *18;
		if (transform.position.x > 12900)
		{
			transform.position = new Vector3 (11000,110,xx);
			}
}

}
