/*
 * Edit-mode helper that recomputes, every frame, the world positions of the four corners of this
 * object's BoxCollider footprint in its local x-z plane, pushed half a unit further out on each
 * axis. Only the collider's size is used, so its center offset and the object's scale are not
 * applied, and a BoxCollider must be on the same object.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AreaRectWorldPos : MonoBehaviour {
    Transform mTrans;

    float DectRangeX = 10;
    float DectRangeZ = 10;

    public Vector3 PosLT = Vector3.zero;
    public Vector3 PosRT = Vector3.zero;
    public Vector3 PosLB = Vector3.zero;
    public Vector3 PosRB = Vector3.zero;


    private void OnEnable() {
        mTrans = transform;
        BoxCollider tmpBox = transform.GetComponent<BoxCollider>();
        DectRangeX = tmpBox.size.x;
        DectRangeZ = tmpBox.size.z;
    }
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        BoxCollider tmpBox = transform.GetComponent<BoxCollider>();
        DectRangeX = tmpBox.size.x;
        DectRangeZ = tmpBox.size.z;
        DrawRect();
    }

    void DrawRect() {
        float offY = 1.0f;
        BoxCollider tmpBox = transform.GetComponent<BoxCollider>();
        // The T corners lie toward -forward and the B corners toward +forward; L and R follow
        // -right and +right.
        Vector3 lt = (-transform.forward) * (DectRangeZ / 2.0f) - (transform.right) * DectRangeX / 2.0f;
        Vector3 rt = (-transform.forward) * (DectRangeZ / 2.0f) + (transform.right) * DectRangeX / 2.0f;
        Vector3 lb = (transform.forward) * (DectRangeZ / 2.0f) - (transform.right) * DectRangeX / 2.0f;
        Vector3 rb = (transform.forward) * (DectRangeZ / 2.0f) + (transform.right) * DectRangeX / 2.0f;

        Vector3 test = lt.normalized;
        // Example: size 10 by 6 at the origin with no rotation gives lt (-5, 0, -3) and PosLT
        // (-5.5, 0, -3.5); offY shifts along forward and right, not up.
        PosLT = transform.position + lt + (-transform.forward) * (offY / 2.0f) - (transform.right) * offY / 2.0f;
        PosRT = transform.position + rt + (-transform.forward) * (offY / 2.0f) + (transform.right) * offY / 2.0f;
        PosLB = transform.position + lb + (transform.forward) * (offY / 2.0f) - (transform.right) * offY / 2.0f;
        PosRB = transform.position + rb + (transform.forward) * (offY / 2.0f) + (transform.right) * offY / 2.0f;


    }
}
