using UnityEngine;

/// <summary>
/// 销毁引起的动画
/// </summary>
public enum DestoryType
{
    /// <summary>
    /// No explicit values: members number 0 to 4 in declaration order, so reordering changes stored
    /// values.
    /// </summary>
    DestoryByAction,     //根据Action销毁.
    DestoryByCollider,   //根据碰撞销毁.
    DestoryImmediate,    //立即销毁.
    DestoryTimeDelay,    //定时销毁.
    DonottDestory,       //不销毁.
}
