using UnityEngine;

/// <summary>
/// 旋转偏移量类别.
/// </summary>
public enum SpriteRotateOffsetType
{
    /// <summary>
    /// There is no zero member, so an unset field matches neither type.
    /// </summary>
    Automatic_locking_orientation = 1,  /**<锁定方向自动计算.ex:见<T1_ChiXiao_80_HuangQuanAttack/>*/
    Fix_Orientation = 2,    /**<固定方向.ex:见<Collude_10_XiaoHuoEffect/>*/
};

/// <summary>
/// Sprite特效触发事件类别.
/// </summary>
public enum SpriteTriggerEventType
{
    None = 0,
    Interval = 1, /**<间隔触发.*/
    ReachTarget = 2, /**<到达目标触发*/
};

/// <summary>
/// Sprite特效类别.
/// </summary>
public enum SpriteDestroyType
{
    /// <summary>
    /// Time is 0 and therefore the default for an unset field.
    /// </summary>
    Time = 0, /**<根据时间销毁.*/
    TrriggerCount = 1, /**<根据触发次数销毁.*/
    Action = 2, /**<根据ACTION销毁.*/
    ReachTarget = 3, /**<到达目标销毁.*/
};
