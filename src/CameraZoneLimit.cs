/*
 * Clamps a world position into a rectangle centred on this object in its local X-Z plane:
 * CameraPosParser converts to local space, clamps x and z, and converts back, leaving local y
 * unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraZoneLimit : MonoBehaviour {

    private Transform mTrans;

    public float DectRangeX = 20;
    public float DectRangeZ = 20;

    private Vector3 DetectPos = Vector3.one;

    private void Awake()
    {
        mTrans = transform;
        enabled = true;
    }

    private void Update()
    {
        
    }
    [NoToLua]
    public void LimitRectSet(float width, float height)
    {
        this.DectRangeX = width;
        this.DectRangeZ = height;
    }

    [NoToLua]
    public Vector3 CameraPosParser(Vector3 campos)
    {
        DetectPos = mTrans.InverseTransformPoint(campos);
        // With DectRangeX 20, a local x of 13 clamps to 10 and -13 to -10; z works the same way
        // with DectRangeZ.
        if (DetectPos.x > DectRangeX / 2)
        {
            DetectPos.x = DectRangeX / 2;
        }

        if (DetectPos.x < -DectRangeX / 2)
        {
            DetectPos.x = -DectRangeX / 2;
        }

        if (DetectPos.z > DectRangeZ / 2)
        {
            DetectPos.z = DectRangeZ / 2;
        }

        if (DetectPos.z < -DectRangeZ / 2)
        {
            DetectPos.z = -DectRangeZ / 2;
        }
        return mTrans.TransformPoint(DetectPos);
    }


}
