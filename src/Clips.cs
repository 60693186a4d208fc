/*
 * Returns clips in order, wrapping to the first, or picks one at random.
 */
using UnityEngine;

[System.Serializable]
public class Clips{
  public AudioClip[] clips;
  int i;
  public AudioClip GetClip(bool random){
    i = random ? Random.Range(0,clips.Length) : (i<clips.Length-1)? i+1 : 0;
    return clips[i];
  }
}
