using UnityEngine;

/// <summary>
/// A trigger on a flag (OP, SOBR) or, with START_GATE 1, on the start gate (CHECK). A flag counts
/// once.
/// </summary>
public class Checkpoint : MonoBehaviour {

	public int START_GATE;
	public static int OP;
	public static int CHECK;
	public static int SOBR;
	bool TAKEN;

	void Start()
	{
		// Statics survive a level load.
		OP = 0;
		CHECK = 0;
		SOBR = 0;
		TAKEN = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag != "Player")
		{
			return;
		}
		if (START_GATE == 1)
		{
			CHECK = 1;
			return;
		}
		if (!TAKEN)
		{
			TAKEN = true;
			OP = 1;
			SOBR++;
		}
	}
}
