/// <summary>
/// 单个技能事件
/// </summary>
class EventData
{
    public EventData() { }
    private float percent;
    /// <summary>
    /// 事件关键帧0~1
    /// </summary>
    public float Percent
    {
        get { return percent; }
        set { percent = value; }
    }

    private int eventKey;
    public int EventKey
    {
        get { return eventKey; }
        set { eventKey = value; }
    }

    /// <summary>
    /// Set by EventDatas.Tick when the event fires, so each event fires at most once per step.
    /// </summary>
    private bool isTrigger;
    public bool IsTrigger
    {
        get { return isTrigger; }
        set { isTrigger = value; }
    }

    private void Clear()
    {
        percent = 0;
        eventKey = 0;
        isTrigger = false;
    }

    /// <summary>
    /// Clears every field before pooling, so GetEventData hands out an object with percent 0, key 0
    /// and isTrigger false.
    /// </summary>
    public void Recycle()
    {
        Clear();
        ActionObjectPool.Instance.Recycle(this);
    }
}
