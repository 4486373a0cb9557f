/*
 * Per-renderer component that checks, every few frames, whether its object is inside the main
 * camera's frustum and farther than distance on the horizontal plane. If so, it moves the object
 * to the layer named Visible; otherwise it moves it back to its starting layer. CameraSortingLayer
 * adds it and sets distance, and the static flag there pauses it.
 */
using UnityEngine;

public class AutoRendererLayer : MonoBehaviour
{
    private int index ;
    public	float distance = 50;
    private int layer;
    private Bounds bounds;
	// Use this for initialization
    void Start()
    {
        // A random starting phase spreads the checks of many objects across different frames.
        index = UnityEngine.Random.Range(0, 30);
        layer = gameObject.layer;
        // Bounds are captured once, so the frustum test keeps using the starting position even if
        // the object moves.
        bounds = GetComponent<Renderer>().bounds;
    }

    // Update is called once per frame
    void Update()
    {
        if (Camera.main == null || !CameraSortingLayer.getSortingEnabled())
        {
            return;
        }
        // index counts down from 30 to 0 and wraps. The check runs when index is a multiple of 5
        // (0, 5, …, 30), which is 7 of every 31 frames.
        index--;
        if (index < 0)
        {
            index = 30;
        }
        if (index % 5 != 0)
        { //5 分成6帧产生修改
            return;
        }
        bool inView = isInCameraMatrix();
        if (inView)
        {
            // The distance ignores height and uses only x and z.
            Vector2 cameraPos = new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.z);
            Vector2 objPos = new Vector2(transform.position.x, transform.position.z);
            float dis = Vector2.Distance(cameraPos, objPos);
            if (dis > distance)
            {
                gameObject.layer = LayerMask.NameToLayer("Visible");
            }
            else
            {
                gameObject.layer = layer; 
            }          
        }
        else
        {
            gameObject.layer = layer;
        }

    }

    bool isInCameraMatrix()
    {
        Plane[] planes = GeometryUtility.CalculateFrustumPlanes(Camera.main);
        return GeometryUtility.TestPlanesAABB(planes, bounds);

    }
}
