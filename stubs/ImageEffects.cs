// Stand-ins for the camera image effects of Unity's standard assets (not that code): plain
// components that the scripts switch on and off; nothing is drawn.
using UnityEngine;

public class MotionBlur : MonoBehaviour { }
public class Vignetting : MonoBehaviour { }
public class ColorCorrectionCurves : MonoBehaviour { }
public class FastBloom : MonoBehaviour { }
