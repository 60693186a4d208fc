// Stand-in for the mirror reflection script of Unity's wiki (not that code): holds the render
// texture a reflection is drawn into, made when the mirror first runs; nothing is drawn.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
	public static RenderTexture m_ReflectionTexture;

	void Update()
	{
		if (m_ReflectionTexture == null) m_ReflectionTexture = new RenderTexture { name = "__MirrorReflection" };
	}
}
