/*
 * Holds an inspector-assigned mobile GUI object and skin, with no behaviour.
 */
using UnityEngine;

public class TEXTS_FREERIDE : MonoBehaviour {
public GameObject MOBILE_GUI;
public GUISkin skin;
}
