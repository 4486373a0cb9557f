using UnityEngine;

public delegate void StateChangeHandler(int state);

/// <summary>
/// Action状态枚举
/// </summary>
public enum ActionName
{
    /// <summary>
    /// Null is -1 so that 0 stays Idle.
    /// </summary>
    Null = -1,
    Idle = 0,
    Attack = 1,
    Skill = 2,
}

// ActionState change trigger mode.
public enum ActionTriggerType
{
    ATT_Int = 0, // int型触发器.
    ATT_Triggr = 1, // 触发触发器.
    ATT_Bool = 2, // bool触发器.
    ATT_FLOAT = 3, // float触发器.
};

/// <summary>
/// Members after Trigger_Null are implicitly 1 to 3, so inserting one shifts the rest.
/// </summary>
public enum ASState
{
    Trigger_Null = 0, // 该状态为空.
    Trigger_Enter, // 进入该状态.
    Trigger_Update, // 该状态中作用.
    Trigger_Exit, // 脱离该状态.
}
