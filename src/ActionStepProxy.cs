/*
 * Tracks every running animation step and ticks them once per frame through Tick. Steps start
 * through PlayActionStep, take their events from AddStepEventData, and leave the list when
 * EventDatas.Recycle calls RemoveEventDatas. Indices 0 to _startIndex are the steps ticked each
 * frame. Steps added since the last Tick sit above that index, are counted in _tempCount, and join
 * only after the next Tick.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动画技能步骤包
/// </summary>
public static class ActionStepProxy
{
    private static List<EventDatas> _allStep = new List<EventDatas>();
    /// <summary>
    /// Index that Tick is walking; RemoveEventDatas adjusts it so a removal during the walk neither
    /// skips nor repeats a step.
    /// </summary>
    private static int _curTickIndex = 0;
    private static int _startIndex = -1;
    private static int _tempCount = 0;

    public static void PlayActionStep(Animator animator, int stepHash, int stepIndex)
    {
        for (int i = 0; i < _allStep.Count; i++)
        {
            if (_allStep[i].stepIndex == stepIndex)
            {

                Debugger.LogError(stepIndex + " has start PlayActionStep");
                return;
            }
        }
        EventDatas eventDatas = ActionObjectPool.Instance.GetEventDatas();
        eventDatas.SetAnimator(animator, stepHash, stepIndex);
        _allStep.Add(eventDatas);
        _tempCount++;
    }

    public static void AddStepEventData(int stepIndex, int stepEventIndex, float percent)
    {
        for (int i = 0; i < _allStep.Count; i++)
        {
            if (_allStep[i].stepIndex == stepIndex)
            {
                _allStep[i].AddEventData(stepEventIndex, percent);
                return;
            }
        }
        Debugger.LogError(stepIndex + " can't AddStepEventData");
    }

    public static void RemoveEventDatas(int stepIndex)
    {
        for (int i = 0; i < _allStep.Count; i++)
        {
            if (_allStep[i].stepIndex == stepIndex)
            {
                // When a lower entry is removed, the current one shifts down too; e.g. removing
                // index 1 while ticking index 3 keeps the walk on that step, now at 2.
                if (i < _curTickIndex)
                {
                    _curTickIndex--;
                }
                _allStep.RemoveAt(i);
                // An entry past _startIndex was added since the last Tick and is counted in _tempCount.
                if (i > _startIndex) _tempCount--; else _startIndex--;
                return;
            }
        }
    }

    public static void Interrupt(int stepIndex, int overType)
    {
        for (int i = 0; i < _allStep.Count; i++)
        {
            if (_allStep[i].stepIndex == stepIndex)
            {
                _allStep[i].TriggerEnd(overType);
            }
        }
    }

    public static void ClearAll()
    {
        // Recycle removes the entry from _allStep, so the walk runs from the end.
        for (int i = _allStep.Count - 1; i >= 0; i--)
        {
            _allStep[i].Recycle();
        }
        _allStep.Clear();
        _startIndex = -1;
        _tempCount = 0;
    }

    public static void Tick()
    {
        // Walks downward, so a step that recycles itself during its own Tick only shifts entries
        // that were already ticked.
        _curTickIndex = _startIndex;
        while (_curTickIndex >= 0)
        {
            _allStep[_curTickIndex].Tick();
            _curTickIndex--;
        }
        _startIndex += _tempCount;
        _tempCount = 0;
    }
}
