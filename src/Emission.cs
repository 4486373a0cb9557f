/*
 * Holds launch settings and starts an emission from a body by handing start and target positions
 * to OnBegin.
 */
using UnityEngine;

public class Emission : MonoBehaviour {

    public Body body;

    public int effectId;
    public Vector3 enemyPos;
    public static GameObject SpriteRoot;

    protected ActionName FromActionType = ActionName.Null;

    public Pos_Type bodyType = Pos_Type.Body_Lefthand;
    public float moveTime = 1.0f;

    private bool needHang = false;

    public GameObject effObj;
    public static int effectUnitId;

    static Emission() {
    }

    /// <summary>
    /// body and its transform's parent must be non-null; the parent's position, not the body's,
    /// becomes the start point.
    /// </summary>
    public void Begin(Body body, bool needHang, ActionName _FromActionType) {
        this.OnBegin(body.transform.parent.position, this.enemyPos, needHang, this.bodyType);
    }

    public void OnBegin(Vector3 bornPos, Vector3 enemyPos, bool needHang, Pos_Type bodyType) {
    }
}
