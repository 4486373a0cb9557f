/*
 * Keeps a list of CdTimeBase components and walks it in UpdateCdTime. The list is created lazily
 * by Start or Push and set back to null by Pop once it empties, so every method checks for null
 * first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CdManager : MonoBehaviour {
    public List<CdTimeBase> cdTimeList;

    // Use this for initialization
    void Start() {
        if (cdTimeList == null) {
            cdTimeList = new List<CdTimeBase>();
        }
    }

    public void AddCdTimeBaseArr(CdTimeBase[] arr) {
        foreach (var cb in arr) {
            Push(cb);
        }
    }

    /// <summary>
    /// Null entries are ignored; the same component can be pushed more than once.
    /// </summary>
    public void Push(CdTimeBase cb) {
        if (cb != null) {
            if (cdTimeList == null) {
                cdTimeList = new List<CdTimeBase>();
            }
            cdTimeList.Add(cb);
        }
    }

    /// <summary>
    /// Removes only the first matching entry.
    /// </summary>
    public void Pop(CdTimeBase cb) {
        if (cb != null && cdTimeList != null) {
            cdTimeList.Remove(cb);
            if (cdTimeList.Count == 0) {
                cdTimeList = null;
            }
        }
    }

    public void UpdateCdTime() {
        if (cdTimeList == null) {
            return;
        }
        for (int i = 0; i < cdTimeList.Count; ++i) {
            CdTimeBase cb = cdTimeList[i];
            if (cb != null) {
                if (cb.cdTType == CdTriggerType.Step) {
                    continue;
                } else if (cb.cdTType == CdTriggerType.Action) {

                }
            }
        }
    }

    void CheckPercent() {

    }
}
