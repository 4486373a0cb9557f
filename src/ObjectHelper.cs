/*
 * Static helpers that search a Transform hierarchy, turn arrays into lists and switch every
 * Renderer under a Transform on or off. FindChild and FindChilds walk the hierarchy depth-first
 * using one shared static stack, and each call clears that stack before using it, so one search
 * must finish before another starts. The generic FindChild is built on the non-generic one, and
 * HideRender and ShowRender both go through GetRendererByTransform.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 对象查找帮助类
/// </summary>
public class ObjectHelper
{
    private static Stack<Transform> stk = new Stack<Transform>();

    /// <summary>
    /// Pops a node and asks it for a direct child named goName, returning the first hit. Otherwise
    /// it pushes all of that node's children so deeper levels are searched later, and it returns
    /// null once the stack is empty.
    /// </summary>
    public static Transform FindChild(Transform rootTrans, string goName)
    {
        stk.Clear();
        stk.Push(rootTrans);
        Transform obj = null;
        Transform tempTrans = null;
        while (stk.Count > 0)
        {
            obj = stk.Pop();
            tempTrans = obj.FindChild(goName);
            if (tempTrans != null) return tempTrans;
            for (int i = 0; i < obj.childCount; i++)
            {
                tempTrans = obj.GetChild(i);
                stk.Push(tempTrans);
            }
        }
        return null;
    }

    /// <summary>
    /// Collects every descendant whose name equals goName, checking each child as it is pushed;
    /// rootTrans itself is never compared. Returns an empty array when nothing matches.
    /// </summary>
    public static Transform[] FindChilds(Transform rootTrans, string goName)
    {
        stk.Clear();
        stk.Push(rootTrans);
        List<Transform> list = new List<Transform>();
        Transform obj = null;
        Transform tempTrans = null;
        while (stk.Count > 0)
        {
            obj = stk.Pop();
            for (int i = 0; i < obj.childCount; i++)
            {
                tempTrans = obj.GetChild(i);
                stk.Push(tempTrans);
                if (tempTrans.name == goName)
                {
                    list.Add(tempTrans);
                }
            }

        }
        return list.ToArray();
    }

    /// <summary>
    /// Returns the component T on the first match, or default(T) when no Transform is found;
    /// Unity's bool conversion also treats a destroyed Transform as missing.
    /// </summary>
    public static T FindChild<T>(Transform rootTrans, string goName)
    {
        Transform tran = FindChild(rootTrans, goName);
        if (tran) return tran.GetComponent<T>();
        else return default(T);
    }
    /// <summary> 
    /// 获取指定对象下给定组件的所有子节点
    /// </summary> 
    /// <typeparam name="T"></typeparam> 
    /// <param name="root">search in this object's children</param> 
    /// <param name="handler">handle any item you need to process</param> 
    /// <returns></returns> 
    public static List<T> GetChildren<T>(Transform root, FindHandler handler)
    {
        List<T> items = new List<T>();
        Transform[] trans = root.GetComponentsInChildren<Transform>();
        for (int i = 0; i < trans.Length; i++)
        {
            // The handler decides for each Transform, including root, and whatever GetComponent<T>
            // returns is added even when that Transform has no T.
            if (handler(trans[i])) items.Add(trans[i].GetComponent<T>());
        }
        return items;
    }

    /// <summary> 
    /// 数组转换为泛型链表
    /// </summary> 
    /// <typeparam name="T"></typeparam> 
    /// <param name="TArray"></param> 
    /// <returns></returns> 
    public static List<T> GetList<T>(T[] TArray)
    {
        List<T> list = new List<T>();
        for (int i = 0; i < TArray.Length; i++)
        {
            list.Add(TArray[i]);
        }
        return list;
    }
    public static Renderer[] GetRendererByTransform(Transform root)
    {
        // Passing true includes inactive objects, so HideRender and ShowRender also reach
        // renderers under disabled children.
        return root.GetComponentsInChildren<Renderer>(true);
    }
    public static void HideRender(Transform t)
    {
        // A null or destroyed Transform is ignored.
        if (t)
        {
            Renderer[] _rs = GetRendererByTransform(t);
            foreach (Renderer r in _rs)
                r.enabled = false;
        }
    }
    public static void ShowRender(Transform t)
    {
        if (t)
        {
            Renderer[] _rs = GetRendererByTransform(t);
            foreach (Renderer r in _rs)
                r.enabled = true;
        }
    }
    public delegate bool FindHandler(Component item);
}
