/*
 * Holds a trigger type, delay and percent values kept as unparsed strings, and an overridable end
 * hook.
 */
using UnityEngine;

public class CdTimeBase : MonoBehaviour {

    public CdTriggerType cdTType = CdTriggerType.Step;

    public string delayTime;

    public string percent;


    public virtual void EndDo() {

    }

    public string GetPercent() {
        return this.percent;
    }

    public string GetDelayTime() {
        return this.delayTime;
    }
}
