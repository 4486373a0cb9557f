using UnityEngine;

/// <summary>
/// 间隔移动类型.
/// </summary>
public enum MoveType
{
    /// <summary>
    /// The zero member of each enum below is its default: MT_ToPos, MT_Target, AT_Null, MPT_Front.
    /// </summary>
    MT_ToPos = 0,   /**<移动一段距离*/
    MT_ToTarget = 1, /**<移动到指定目标*/
};

/// <summary>
/// 间隔特效移动的目标
/// </summary>
public enum MoveEff_Type
{
    MT_Target = 0, /**<移动到目标处*/
    MT_Self = 1, /**<移动到自己处*/
};

/// <summary>
/// 吸附位置类型.
/// </summary>
public enum MoveAbsorbType
{
    AT_Null = 0, /**<不吸附*/
    AT_0 = 1, /**<吸附在目标位置*/
    AT_180 = 2, /**<达到自己目标位置的对面*/
};

/// <summary>
/// 达到目标点后槽点类型.
/// </summary>
public enum MoveArrivePointType
{
    MPT_Front = 0, /**<达到目标前点.*/
    MPT_Behind = 1, /**<达到目标后点.*/
    MPT_Left = 2, /**<达到左侧点.*/
    MPT_Right = 3, /**<达到右侧点.*/
};
