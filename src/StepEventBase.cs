/*
 * Base component for timed step events: it holds an id and an event kind, and exposes them, the
 * inherited percent and its own game object through getters.
 */
using UnityEngine;

public class StepEventBase : CdTimeBase
{
    public int Id = 0;

    public FXEventType eventType = FXEventType.ET_Emission;

    public virtual void Awake()
    {

    }
    /// <summary>
    /// 事件触发
    /// </summary>
    /// <returns>是否要在下个prefab信息触发奖销毁</returns>
    public virtual bool Dispath()
    {
        return true;
    }

    public int GetStepEventType()
    {
        return (int)eventType;
    }

    public int GetId()
    {
        return Id;
    }

    public string GetPercent()
    {
        return percent;
    }

    public GameObject GetObj()
    {
        return this.gameObject;
    }
}
