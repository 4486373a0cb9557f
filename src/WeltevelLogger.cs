using UnityEngine;
using System;
using System.Diagnostics;

public class WeltevelLogger
{
    public enum GAEALOGGER_INFO_TYPE
    {
        Warning,
        Error,
        Message
    }

    /// <summary>
    /// Log information
    /// </summary>
    /// <param name="message">The information which need be print</param>
    static private void infoProxy(object message, GAEALOGGER_INFO_TYPE type = GAEALOGGER_INFO_TYPE.Message)
    {
        StackFrame[] frames = new StackTrace().GetFrames();
        // Index 0 is infoProxy and 1 the public wrapper, so 2 is the caller. Calling infoProxy any
        // other way would name the wrong method.
        StackFrame frame = frames[2];
        Type reflectType = frame.GetMethod().ReflectedType;
        string callInfo = reflectType.Name + ":" + frame.GetMethod().Name + "()";

        string fullname = reflectType.Namespace == null ? callInfo : reflectType.Namespace + "." + callInfo;
        // This gives e.g. "[Ns.Class:Method()][Warning]:text". A null message throws here.
        fullname = "[" + fullname + "][" + type.ToString() + "]:" + message.ToString();
        Debugger.Log(fullname);
    }

    /// <summary>
    /// Log information
    /// </summary>
    /// <param name="message">The information which need be print</param>
    static public void info(object message)
    {
        infoProxy(message);
    }

    /// <summary>
    /// Log Warning
    /// </summary>
    /// <param name="message">The information which need be print</param>
    static public void warning(object message)
    {
        infoProxy(message, GAEALOGGER_INFO_TYPE.Warning);
    }

    /// <summary>
    /// Log Error
    /// </summary>
    /// <param name="message">The information which need be print</param>
    static public void error(object message)
    {
        infoProxy(message, GAEALOGGER_INFO_TYPE.Error);
    }
}
