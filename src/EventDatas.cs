/*
 * One running animation step: the animator it watches, its step id, and the events keyed to points
 * in its normalized time. Tick, called by ActionStepProxy, fires each event once through Lua when
 * the animation passes its point. It ends the step when the animation wraps past a whole cycle.
 * Ending goes through TriggerEnd, which notifies Lua and then recycles the step, its events and
 * its slot in ActionStepProxy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 单个动画步骤
/// </summary>
class EventDatas
{
    private Animator _animator;
    /// <summary>
    /// 动画层级
    /// </summary>
    private int _layer;
    private float _percent;
    private int _instanceId;

    public int stepIndex
    {
        get;
        private set;
    }

    public int _stepHash
    {
        get;
        private set;
    }

    private List<EventData> _list = new List<EventData>();

    public EventDatas() { }

    public void SetAnimator(Animator a, int stepHash, int stepIndex)
    {
        _animator = a;
        _instanceId = _animator.GetInstanceID();
        _stepHash = stepHash;
        this.stepIndex = stepIndex;
    }

    public void AddEventData(int stepEventIndex, float percent)
    {
        EventData eventData = ActionObjectPool.Instance.GetEventData();
        eventData.EventKey = stepEventIndex;
        eventData.Percent = percent;
        _list.Add(eventData);
    }

    private void Clear()
    {
        // Runs before stepIndex is zeroed, since the proxy finds the entry by that index.
        ActionStepProxy.RemoveEventDatas(stepIndex);
        for (int i = 0; i < _list.Count; i++)
        {
            _list[i].Recycle();
        }
        _list.Clear();
        _animator = null;
        _percent = 0;
        _layer = 0;
        stepIndex = 0;
        _stepHash = 0;
    }

    public void Recycle()
    {
        Clear();
        ActionObjectPool.Instance.Recycle(this);
    }

    private static int _runHash = Animator.StringToHash("IsRun");
    private static int _runBackHash = Animator.StringToHash("IsRunback");

    public void Tick()
    {
        if (_animator == null)
        {
            return;
        }
        float percent = 0;
        bool isLoop = false;
        // During a transition the incoming state's time is used, so events key to the state being
        // entered.
        if (_animator.IsInTransition(_layer))
        {
            AnimatorStateInfo inAnimatorStateInfo = _animator.GetNextAnimatorStateInfo(_layer);
            percent = inAnimatorStateInfo.normalizedTime;
        }
        else
        {
            percent = _animator.GetCurrentAnimatorStateInfo(_layer).normalizedTime;
        }
        for (int i = 0; i < _list.Count; i++)
        {
            if (!_list[i].IsTrigger && _list[i].Percent <= percent)
            {
                _list[i].IsTrigger = true;
                if (ioo.gameMain.uluaMgr != null)
                    ioo.gameMain.uluaMgr.CallLuaFunction("LActionStep.TriggerProcessEvent", stepIndex, _list[i].EventKey);
            }
        }
        // A step to the next whole number in normalizedTime means a cycle finished; e.g. 0.98 last
        // tick and 1.02 now gives 1 − 0 = 1.
        if (Mathf.Floor(percent) - Mathf.Floor(_percent) == 1)
        {
            isLoop = true;
        }
        // The run and run-back states loop without ending the step.
        if (isLoop && _stepHash != _runHash && _stepHash != _runBackHash)
        {
            // Returns at once because TriggerEnd has already cleared and pooled this object.
            TriggerEnd(1);
            return;
        }
        _percent = percent;
    }

    public void TriggerEnd(int overType)
    {
        if (ioo.gameMain.uluaMgr != null)
            ioo.gameMain.uluaMgr.CallLuaFunction("LActionStep.TriggerEndFromCS", stepIndex, overType);
        Recycle();
    }
}
