/*
 * Static logging front end usable before any resources load. Each log method formats its message
 * only when extra arguments are passed, then hands it to FileLogger.HandleLog with an empty second
 * argument and the matching LogType. LuaDebugger forwards errors to Debugger.LogError.
 */
using System.Runtime;
using System.Diagnostics;
using UnityEngine;  
using System.Collections;
using System.IO.Compression;

/// <summary>
/// 日志系统，记录所有日志，可以在资源加载前使用。
/// </summary>
public static class Debugger{
	
	public static ArrayList LMTstrList = new ArrayList();
	
	public static bool LMTlock=false;

    public static void Log(string str,params object[] args) {
        // Formatting only when arguments are present lets a message containing literal braces pass
        // through untouched when no arguments are given, instead of string.Format rejecting it.
        if(args != null && args.Length > 0)
        {
            str = string.Format(str, args);
        }
        FileLogger.HandleLog(str, string.Empty, LogType.Log);
    }

    public static void LogWarning(string str,params object[] args) {
        if(args != null && args.Length > 0)
        {
            str = string.Format(str,args);
        }
        FileLogger.HandleLog(str, string.Empty, LogType.Warning);
    }

    public static void LogError(string str, params object[] args) {
        if (args != null && args.Length > 0)
        {
            str = string.Format(str, args);
        }
        FileLogger.HandleLog(str, string.Empty, LogType.Error);
    }

	public static void BeginProfileSample(string title){
		if(UnityEngine.Debug.isDebugBuild){
		}
	}
	
	public static void EndProfileSample(){
		if(UnityEngine.Debug.isDebugBuild){
		}
	}
}

public static class LuaDebugger { 
    public static void LogError(string str,params object[] args) {
        Debugger.LogError(str,args);
    }
}
