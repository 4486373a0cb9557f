using UnityEngine;

/// <summary>
/// Makes its camera render into a texture a given fraction of the screen's size (the fight
/// background).
/// </summary>
[RequireComponent(typeof(Camera))]
public class CutImage : MonoBehaviour
{
	private RenderTexture m_Texture;

	public void SetWidthAndHeight(float size)
	{
		Camera cam = GetComponent<Camera>();
		int width = Mathf.Max(1, (int)(Screen.width * size));
		int height = Mathf.Max(1, (int)(Screen.height * size));
		if (m_Texture != null && m_Texture.width == width && m_Texture.height == height)
		{
			return;
		}
		if (m_Texture != null)
		{
			cam.targetTexture = null;
			Destroy(m_Texture);
		}
		m_Texture = new RenderTexture(width, height, 24);
		cam.targetTexture = m_Texture;
	}
}
