/*
 * Carries per-effect settings that other code reads through getters, and links the effect to a
 * Body to find its attachment point. When marked as a trigger collider, each trigger entry reports
 * this effect's eleKey to the Lua function SpriteManager.GetTriggerByCollider; the other collider
 * is not passed on.
 */
using UnityEngine;

public class EffectObject : MonoBehaviour {

    public Eff_Move_Type emt;


    public bool isHang;
    public Body owner;

    public int uId;
    public float delayTime;
    public float intervalTime;
    public int currentCount;
    public DestoryType desType = DestoryType.DestoryTimeDelay;

    public Hang_PointType hPointType = Hang_PointType.HPT_Self;
    public Pos_Type bType = Pos_Type.Body_Lefthand;

    public bool triggerStiff = true;

    public float maxTime = 50.0f;

    public Vector3 offVec3 = Vector3.zero;
    public int maxLoopCount = 3;

    public bool isTriggerCollider = false;
    public float speedX = 10.0f;
    public int eleKey = 0;
    public SpriteRotateOffsetType spriteRotateOffsetType = SpriteRotateOffsetType.Automatic_locking_orientation;
    public bool needRotate = false;
    public Vector3 rotateOffVec3 = Vector3.zero;

    public bool canDes = false;
    public void Start() {
    }

    /// <summary>
    /// Null without an owner; otherwise the owner's mount for bType, which falls back to the center
    /// point for an unmapped type.
    /// </summary>
    public Transform GetTransform() {
        if (owner == null) return null;
        return owner.GetMount(bType);
    }
    public void SetEleKey(int key) {
        eleKey = key;
    }

    public bool GetTriggerStiff() {
        return this.triggerStiff;
    }

    public Vector3 GetOffVector() {
        return this.offVec3;
    }

    public bool GetNeedRotate() {
        return this.needRotate;
    }

    public float GetMaxDelayTime() {
        return this.maxTime;
    }

    /// <summary>
    /// These enum getters return the underlying integer value rather than the enum.
    /// </summary>
    public int GetHangPointType() {
        return (int)this.hPointType;
    }

    public int GetRotateOffsetType() {
        return (int)this.spriteRotateOffsetType;
    }

    public Vector3 GetRotateOffVec() {
        return this.rotateOffVec3;
    }
    public bool IsHang() {
        return this.isHang;
    }

    public void SetBody(Body body) {
        this.owner = body;
    }

    public void SetTriggerCollider(bool b) {
        this.isTriggerCollider = b;
    }

    public void OnTriggerEnter(Collider other) {
        // Unity raises this only for trigger colliders with a Rigidbody on one side; this flag
        // gates the Lua call further.
        if (this.isTriggerCollider) {
            LuaScriptMgr.Instance.CallLuaFunction("SpriteManager.GetTriggerByCollider", this.eleKey);
        }
    }

}
