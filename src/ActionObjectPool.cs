/*
 * Keeps one lazily created pool with separate stacks of reusable EventData and EventDatas objects.
 * The get methods pop a pooled object, or make a new one when the stack is empty. Each Recycle
 * overload pushes the object back as given, so the owner's own Recycle clears it first.
 */
using System.Collections.Generic;

/// <summary>
/// 对象池
/// </summary>
class ActionObjectPool
{
    static ActionObjectPool _instance;

    ActionObjectPool() { }

    public static ActionObjectPool Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ActionObjectPool();
            }
            return _instance;
        }
    }

    /// <summary>
    /// The last recycled object is handed out first.
    /// </summary>
    private Stack<EventData> _eventDataList = new Stack<EventData>();

    public EventData GetEventData()
    {
        EventData obj;
        if (_eventDataList.Count > 0)
        {
            obj = _eventDataList.Pop();
        }
        else
        {
            obj = new EventData();
        }
        return obj;
    }

    public void Recycle(EventData obj)
    {
        _eventDataList.Push(obj);
    }

    private Stack<EventDatas> _eventDatasList = new Stack<EventDatas>();
    public EventDatas GetEventDatas()
    {
        EventDatas obj;
        if (_eventDatasList.Count > 0)
        {
            obj = _eventDatasList.Pop();
        }
        else
        {
            obj = new EventDatas();
        }
        return obj;
    }

    public void Recycle(EventDatas obj)
    {
        _eventDatasList.Push(obj);
    }
}
