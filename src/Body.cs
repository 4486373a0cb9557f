/*
 * Maps each Pos_Type attachment point to a Transform assigned in the inspector, so other code can
 * find where to mount things on this body. The map is filled once, in Awake or on the first
 * GetPosDic call, from the fields as they are then; later changes to those fields are not picked
 * up.
 */
using UnityEngine;
using System.Collections.Generic;

public class Body : MonoBehaviour {
    public Transform Bottom;
    public Transform Lefthand;
    public Transform Righthand;
    public Transform Top;
    public Transform Center;
    public Transform Weapon;//武器位置
    public Transform TopText;//顶部文字
    public Transform Ride;//坐骑
    public Transform BlackShadow;//黑影
    public Transform Foot;	//脚向处理
    public Transform Follow;   //随机特效
    public Transform MultiFollow;   //随机特效
    public Transform Weapon_Plus;   //武器加强
    public Transform Follow_Plus;   //随机特效加强
    Dictionary<Pos_Type, Transform> posDic = new Dictionary<Pos_Type, Transform>();


    void Awake() {
        GetPosDic();
    }

    [NoToLua]
    public Transform GetMount(Pos_Type bt) {
        // An unmapped type is logged and replaced by the center point; the returned Transform can
        // still be null if that field was left empty.
        if (!posDic.ContainsKey(bt)) {
            Debugger.LogError("非法的身体位置:" + bt);
            bt = Pos_Type.Body_Center;
        }
        return posDic[bt];
    }

    [NoToLua]
    public Dictionary<Pos_Type, Transform> GetPosDic() {
        if (posDic.Count == 0) {
            posDic.Add(Pos_Type.Body_Bottom, Bottom);
            posDic.Add(Pos_Type.Body_Center, Center);
            posDic.Add(Pos_Type.Body_Lefthand, Lefthand);
            posDic.Add(Pos_Type.Body_Righthand, Righthand);
            posDic.Add(Pos_Type.Body_Top, Top);
            posDic.Add(Pos_Type.Body_Weapon, Weapon);
            posDic.Add(Pos_Type.Body_TopText, TopText);
            posDic.Add(Pos_Type.Body_Ride, Ride);
            posDic.Add(Pos_Type.Body_Shadow, BlackShadow);
            posDic.Add(Pos_Type.Body_Foot, Foot);
            posDic.Add(Pos_Type.Body_Follow, Follow);
            posDic.Add(Pos_Type.Body_MultiFollow, MultiFollow);
            posDic.Add(Pos_Type.Body_WeaponPlus, Weapon_Plus);
            posDic.Add(Pos_Type.Body_FollowPlus, Follow_Plus);
        }
        return posDic;
    }
}
