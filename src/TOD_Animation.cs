/*
 * Scrolls two cloud layers with the wind: each frame Update adds a wind step to CloudUV and wraps
 * it by the cloud scales of the TOD_Sky found on the same object in Start.
 */
using UnityEngine;

public class TOD_Animation : MonoBehaviour
{
    internal Vector4 CloudUV { get; set; }
    public float WindDegrees = 0.0f;
    public float WindSpeed = 3.0f;

    private TOD_Sky sky = null;

    internal Vector4 OffsetUV
    {
        get
        {
            Vector3 offset = transform.position;
            Vector3 scale = transform.lossyScale;
            Vector3 pos = new Vector3(offset.x / scale.x, 0.0f, offset.z / scale.z);
            pos = -1.0f * transform.TransformDirection(pos);
            return new Vector4(pos.x, pos.z, pos.x, pos.z);
        }
    }

    protected void Start()
    {
        sky = GetComponent<TOD_Sky>();
    }

    protected void Update()
    {
        // The two layers drift 15 degrees either side of WindDegrees at WindSpeed/100, so the
        // default 3 moves each layer 0.03 UV units per second.
        Vector2 wind0 = new Vector2(Mathf.Cos(Mathf.Deg2Rad * (WindDegrees + 15f)), Mathf.Sin(Mathf.Deg2Rad * (WindDegrees + 15f)));
        Vector2 wind1 = new Vector2(Mathf.Cos(Mathf.Deg2Rad * (WindDegrees - 15f)), Mathf.Sin(Mathf.Deg2Rad * (WindDegrees - 15f)));
        Vector4 speed = WindSpeed / 100f * new Vector4(wind0.x, wind0.y, wind1.x, wind1.y);

        CloudUV += Time.deltaTime * speed;

        CloudUV = new Vector4(CloudUV.x % sky.Clouds.Scale1.x, CloudUV.y % sky.Clouds.Scale1.y, CloudUV.z % sky.Clouds.Scale2.x, CloudUV.w % sky.Clouds.Scale2.y);
    }
}
