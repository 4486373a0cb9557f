/*
 * Describes one step as a scene component: it records its place among its siblings when woken and
 * hands out its loop counts, group id and trigger parameter through getters. Its events are the
 * StepEventBase components found on it and beneath it.
 */
using UnityEngine;

public class ActionStep : MonoBehaviour {


    public string stepName = string.Empty;

    public string triggerParaName = string.Empty;

    [NoToLua]
    public int steploopCount = 1;


    public int groupLoopCount = 1;

    public int groupId = 0;

    private int index = 0;
    // Use this for initialization

    void Awake() {
        // The step's place among the steps of its unit.
        index = transform.GetSiblingIndex();
    }



    public string GetStepName() {
        // Returns the object's name, not the stepName field.
        return this.transform.name;
    }

    public StepEventBase[] GetStepEvents() {
        // Includes this object's own components; inactive children are skipped.
        return this.gameObject.GetComponentsInChildren<StepEventBase>();
    }

    public string GetTriggerParaName() {
        return this.triggerParaName;
    }

    public int GetActionStepIndex() {
        return this.index;
    }

    public int GetActionStepLoopCount() {
        return this.steploopCount;
    }

    public int GetActionGroupId() {
        return this.groupId;
    }
    public int GetActionGroupLoopCount() {
        return this.groupLoopCount;
    }
}
