using UnityEngine;

/// <summary>
/// The radio on the main camera: plays the tracks one after the other on its AudioSource.
/// </summary>
public class music : MonoBehaviour {

	public Clips TRACKS = new Clips();

	void Update()
	{
		AudioSource radio = GetComponent<AudioSource>();
		if (!radio.isPlaying)
		{
			radio.clip = TRACKS.GetClip(false);
			radio.Play();
		}
	}
}
