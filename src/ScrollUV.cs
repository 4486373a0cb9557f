/*
 * Each frame, scrolls the main texture of this object's renderer by setting its offset to elapsed
 * time multiplied by a per-axis speed.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour
{
    public float scrollSpeed_X = 0.01f;
    public float scrollSpeed_Y = 0.0f;
    private Renderer renderer;
    void Update()
    {
        if (null == renderer)
        {
            renderer = GetComponent<Renderer>();
        } 
        
        // scroll the uv's	
        float offset_X = Time.time * scrollSpeed_X;
        float offset_Y = Time.time * scrollSpeed_Y;
        renderer.material.mainTextureOffset = new Vector2(offset_X, offset_Y); 
    }
}
