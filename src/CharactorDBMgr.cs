/*
 * Runs the enabled DynamicBone components under this object by hand: Start snapshots them with
 * parallel open flags, Update syncs each flag with CheckEnable and calls DoUpdate, and LateUpdate
 * calls DoLateUpdate or resets particles. Slow frames skip the Update pass, and a global flag
 * gates everything.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;


public class CharactorDBMgr : MonoBehaviour
{
    void Start()
    {
        List<DynamicBone> lt = base.gameObject.GetComponentsInChildren<DynamicBone>().ToList<DynamicBone>();
        //排除未启用的dynamic bone
        for (int i = 0; i < lt.Count; i++)
        {
            if (!lt[i].enabled)
            {
                lt.RemoveAt(i);
                // Stepping back keeps the element that slid into slot i after the removal from
                // being skipped.
                i--;
            }
        }
        int len = lt.Count;

        dynamicBoneList = new DynamicBone[len];
        // Both arrays share indices, and every kept bone starts flagged open.
        dynamicBoneOpenFlags = new bool[len];

        for (int i = 0; i < len; i++)
        {
            dynamicBoneList[i] = lt[i];
            dynamicBoneOpenFlags[i] = true;
        }
    }

    void Update()
    {
        if (!globalEnable)
        {
            return;
        }
        needUpdate = true;
        float deltaTime = Time.deltaTime * 1000;
        // With UpdateRate 25 the budget is 40 ms, so a 50 ms frame skips DoUpdate and counts one
        // more consecutive slow frame.
        if (deltaTime > UpdateDeltaTime)
        {
            needUpdate = false;
            disabledCount++;
            return;
        }
        disabledCount = 0;
        int len = dynamicBoneList.Length;
        for (int i = 0; i < len; i++)
        {
            //看看所有的dynamic bone哪些要打开哪些要关闭
            if (dynamicBoneList[i].CheckEnable() != dynamicBoneOpenFlags[i])
            {
                // Flipping keeps the stored flag and the component's enabled state in step with
                // CheckEnable.
                dynamicBoneOpenFlags[i] = !dynamicBoneOpenFlags[i];
                dynamicBoneList[i].enabled = dynamicBoneOpenFlags[i];
            }
            //开着才进行UPDATE操作
            if (dynamicBoneOpenFlags[i])
            {
                dynamicBoneList[i].DoUpdate();
            }
        }
    }

    void LateUpdate()
    {
        if (!globalEnable)
        {
            return;
        }
        int len = dynamicBoneList.Length;
        for (int i = 0; i < len; i++)
        {
            //开着才进行LATEUPDATE操作
            if (dynamicBoneOpenFlags[i])
            {
                // The first slow frame after a normal one still runs DoLateUpdate; from the second
                // consecutive slow frame on, particles are reset instead.
                if (needUpdate || disabledCount < 2)
                {
                    dynamicBoneList[i].DoLateUpdate();
                }
                else
                {
                    dynamicBoneList[i].ResetParticlesPosition();//将骨骼归位
                }
            }
        }
    }
    private DynamicBone[] dynamicBoneList;
    private bool[] dynamicBoneOpenFlags;

    private float deltaTime;

    static private float UpdateRate = 25.0f;
    private float UpdateDeltaTime = 1000.0f / UpdateRate;
    private bool needUpdate = true;
    private int disabledCount;

    private bool globalEnable = true; //all dbs enable flag

    /// <summary>
    /// Needs the arrays built in Start; each bone ends enabled only when its own flag and the
    /// global flag are both set.
    /// </summary>
    public void SetDynamicBoneEnable(bool able)
    {
        globalEnable = able;
        int len = dynamicBoneList.Length;
        for (int i = 0; i < len; i++)
        {
            dynamicBoneList[i].enabled = dynamicBoneOpenFlags[i] && globalEnable;
        }
    }


}
