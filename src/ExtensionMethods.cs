/*
 * Small extension helpers for animators, transforms, vectors, strings and animation curves. The
 * curve pair works together: CalculateCurveIntegral approximates the area under a curve, and
 * ReCalculateCurveByTargetIntegral uses it to rescale the keys to a target area and, optionally, a
 * target length.
 */
using UnityEngine;
using System;


public static class ExtensionMethods
{
    /// <summary>
    /// 获得动画状态机当前帧的标准化时间
    /// </summary>
    /// <param name="anim">动画状态机</param>
    /// <param name="layerIndex">状态层</param>
    /// <returns></returns>
    public static float GetNormalizedTime(this Animator anim, int layerIndex = 0)
    {
        if (anim.IsInTransition(layerIndex))
        {
            AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(layerIndex);
            var nextStateInfo = anim.GetNextAnimatorStateInfo(layerIndex);

            // A transition into the same state reports 0, so that state reads as being at its
            // start.
            if (stateInfo.shortNameHash == nextStateInfo.shortNameHash)
            {
                return 0;
            }
            else
            {
                return anim.GetNextAnimatorStateInfo(layerIndex).normalizedTime;
            }
        }
        else
        {
            return anim.GetCurrentAnimatorStateInfo(layerIndex).normalizedTime;
        }
    }

    /// <summary>
    /// 获取transform最顶层的parent
    /// </summary>
    public static Transform GetTopParent(this Transform tran)
    {
        var curParent = tran;
        while (curParent.parent != null)
        {
            curParent = curParent.parent;
        }
        return curParent;
    }

    /// <summary>
    /// 去除Vector的y分量
    /// </summary>
    public static Vector3 GetVecWithoutY(this Vector3 self)
    {
        // Vector3 is a struct passed by value, so the caller's vector keeps its y.
        self.y = 0;
        return self;
    }

    /// <summary>
    /// 根据分隔符和转换函数把字符串分割并转化为数组
    /// </summary>
    public static T[] SplitByFunc<T>(this string str, char separator, Func<string, T> func)
    {
        // Pieces come back in order, and empty ones are passed to func too; e.g. "1,,2" gives
        // three pieces.
        var splitStr = str.Split(separator);
        var splitT = new T[splitStr.Length];
        for (var i = 0; i < splitStr.Length; i++)
        {
            splitT[i] = func(splitStr[i]);
        }
        return splitT;
    }

    /// <summary>
    /// 获取transform在文字版层级
    /// </summary>
    public static string GetPathInInspector(this Transform tran)
    {
        // path: f-->s-->t
        var path = tran.name;
        var curParent = tran;
        // Prepends each ancestor, so root A, child B and this transform C give "A-->B-->C".
        while (curParent.parent != null)
        {
            curParent = curParent.parent;
            path = curParent.name + "-->" + path;
        }
        return path;
    }

    /// <summary>
    /// 计算curve的积分值,通过逐帧相加模拟积分,"curveSamplingCount" 控制了积分的计算精度
    /// </summary>
    public static float CalculateCurveIntegral(this AnimationCurve curve, int curveSamplingCount)
    {
        float integral = 0;
        // Left Riemann sum from time 0 to the last key; e.g. a constant value of 2 ending at time
        // 1, with 4 samples, adds 2 × 0.25 four times, giving 2.
        var duration = curve[curve.length - 1].time / curveSamplingCount;
        for (var i = 0; i < curveSamplingCount; i++)
        {
            integral += curve.Evaluate(i * duration) * duration;
        }
        return integral;
    }

    /// <summary>
    /// 重新计算曲线,同时设置时间总值及值的总积分值(仅针对从0开始的曲线,函数运算多了好多,尽量用在开始时的预处理阶段)
    /// </summary>
    public static void ReCalculateCurveByTargetIntegral(this AnimationCurve curve, int curveSamplingCount, float targetIntegral, float targetTime = 0)
    {
        var oldValueInterval = CalculateCurveIntegral(curve, curveSamplingCount); //原始曲线积分值
        if (oldValueInterval < 0.00001f)
        {
            Debugger.LogError("初始曲线积分值太小了,不适合进行重新计算曲线运算,不对曲线处理了");
            return;
        }
        // Area is value times time, so stretching time by T1/T0 must shrink values by the same
        // factor; e.g. S0 = 2, T0 = 1 and a target of 4 over time 2 gives valueScale 1.
        var valueScale = targetIntegral / oldValueInterval;                       //S1/S0
        var timeScale = 1f;
        if (targetTime > 0)
        {
            timeScale = targetTime / curve[curve.length - 1].time;                //T1/T0
            valueScale /= timeScale;
        }
        // Tangents are slopes (value per time), so they scale by valueScale/timeScale.
        var inOutTangentScale = valueScale / timeScale;
        var keyFrames = new Keyframe[curve.length];
        for (var i = 0; i < curve.length; i++)
        {
            var key = curve[i];
            key.time *= timeScale;
            key.value *= valueScale;
            key.inTangent *= inOutTangentScale;
            key.outTangent *= inOutTangentScale;
            keyFrames[i] = key;
        }
        // Keyframes read from the curve are copies, so the rescaled set has to be assigned back.
        curve.keys = keyFrames;
    }
}
