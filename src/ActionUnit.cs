/*
 * Holds one action unit's inspector settings and hands them out through getters: its id, whether
 * it allows moving and facing, whether to recover position, and the recover parameter name.
 */
using UnityEngine;
using System.Collections.Generic;


public class ActionUnit : MonoBehaviour {

    public int actionUnitId = 0;


    private int cId;

    public bool auCanMove = false;
    public bool auCanFace = false;

    /// <summary>
    /// 下面的内容不要手动修改
    /// </summary>
    private ActionStep[] initActionSteps;
    private List<ActionStep> correctPlaySteps;

    public ActionStep currentStep = null;

    private int maxAttackNums = 0;
    private int stepIndex = 0;
    public int currentStepLoop = 0;


    public bool recoverPos = true;
    public string recoverAnimPara = string.Empty;

    //某个动作需要重复播放的动画效果
    public string playAnimClips = string.Empty;

    public int InterruptType = -1;

    public string WARN = "往下不需要进行配置";




    void Start() {
    }

    public bool GetCanMove() {
        return this.auCanMove;
    }

    public bool GetCanFace() {
        return this.auCanFace;
    }

    public int GetActionUnitId() {
        return this.actionUnitId;
    }
    public bool GetRecoverPos() {
        return recoverPos;
    }

    /// <summary>
    /// Returns recoverAnimPara; the getter's name differs from the field's.
    /// </summary>
    public string GetRecoverParaName() {
        return this.recoverAnimPara;
    }

    public GameObject GetGameObj() {
        return this.gameObject;
    }

}
