/*
 * Loads Lua scripts from one packed file. GetCfg starts the loadCfg coroutine. That coroutine
 * reads the index text and a check file from the app's bundled assets. It compares them with the
 * copies in persistent storage and copies the package, check file and index there when any of them
 * differ or are missing. The index is then parsed on a worker thread into a name-to-(offset, size)
 * map. The callback runs back on the main thread once parsing ends. After that, load reads a
 * script's bytes from the package through one shared stream, and dispose releases the stream and
 * the map.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TalnoRa;

public class LuaFileCfg :MonoBehaviour {
	private static string LUA_CFG_NAME = "LuaCfg.txt";
	private static string CFG_MD5_NAME = "LuaCfg.md5";
	private static string LUA_PKG_NAME = "LuaPkg.bytes";

	private static string LUA_CFG_PATH;
	private static string LUA_PKG_PATH;

	/// <summary>
	/// One stream shared by every load call, opened on first use; GetCfg and dispose close it.
	/// </summary>
	private static FileStream fs;
	/// <summary>
	/// Key is a script name without extension; value is {byte offset, byte size} inside the package
	/// file.
	/// </summary>
	private static Dictionary<string, int[]> map;

	public static bool USE_LUA_PKG = false;


    private Action cfgCallBack;

    private static LuaFileCfg _instance;
    /// <summary>
    /// Created on first access by adding this component to the GameObject named "GameMain", so that
    /// object must exist at that point.
    /// </summary>
    public static LuaFileCfg instance {
        get {
            if (_instance == null) {
                var gameMain = GameObject.Find("GameMain");
                _instance = gameMain.AddComponent<LuaFileCfg>();
            }
            return _instance;
        }
    }

    public void GetCfg(Action callback) {
        if (!TalnoRa.Cheaper.DebugSelector.allUseResources) {
            USE_LUA_PKG = true;
        }
        USE_LUA_PKG = true; 
        if (!USE_LUA_PKG) {
            callback();
            return;
        }
        // Closes the shared stream so the package file is not held open while loadCfg may rewrite
        // it; the next load reopens it.
        if (fs != null) {
            fs.Close();
            fs.Dispose();
            fs = null;
        }
        LUA_PKG_PATH = TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + LUA_PKG_NAME;
        // Builds Unity's jar URL into the APK's assets folder, so the WWW calls below read the
        // bundled files.
        string CONFIG_PATH = "jar:file:///" + Application.dataPath + "!/assets/";

        map = null;
		map = new Dictionary<string, int[]>();
        StartCoroutine(loadCfg(CONFIG_PATH, callback));
	}

    /// <summary>
    /// Runs as a coroutine. It stores the callback for loadCfgFile, decides whether the bundled
    /// files must be copied into persistent storage, then starts parsing the index.
    /// </summary>
    private IEnumerator loadCfg(string path, Action callback) {
        cfgCallBack = callback;

        Debugger.Log("LuaFileCfg..............loadCfg1.... : " + DateTime.Now);
        WWW wwwCfg = new WWW(path + LUA_CFG_NAME);
        yield return wwwCfg;
        Debugger.Log("LuaFileCfg..............loadCfg2.... : " + DateTime.Now);
        Debugger.Log("LuaFileCfg..............loadCfg3.... : " + DateTime.Now);

        WWW www = new WWW(path + CFG_MD5_NAME);
        yield return www;
        // The second comma-separated field of this text is read below as the package's expected
        // byte length; the whole string is also compared against the persisted copy.
        string md5_str = System.Text.Encoding.UTF8.GetString(www.bytes);


        bool needCopy = false;

        // Makes sure the target folder exists before any file is read or written in it.
        if (!Directory.Exists(TalnoRa.PathTools.GetPersistentDataPath() + "/clres")) {
            Directory.CreateDirectory(TalnoRa.PathTools.GetPersistentDataPath() + "/clres");
        }
        // Copying is skipped only when the persisted check file matches the bundled one exactly,
        // the package exists and its length equals that second field. Example: text "x,2048" with
        // a 2048-byte package skips the copy, and a 2000-byte package forces it.
        if (File.Exists(TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + CFG_MD5_NAME)) {
            string outMd5 = File.ReadAllText(TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + CFG_MD5_NAME);
            if (md5_str == outMd5) {
                if (File.Exists(LUA_PKG_PATH)) {
                    // If the check text has no comma, indexing [1] throws and the coroutine stops
                    // before the callback is scheduled.
                    int len = int.Parse(md5_str.Split(',')[1]);
                    if (new FileInfo(LUA_PKG_PATH).Length == len) {
                        needCopy = false;
                    } else {
                        needCopy = true;
                    }
                } else {
                    needCopy = true;
                }
            } else {
                needCopy = true;
            }
        } else {
            needCopy = true;
        }
        // A missing persisted index also forces a full copy.
        if (!File.Exists(TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + LUA_CFG_NAME)) {
            needCopy = true;
        }
        if (needCopy) {
            // The check file is written first, then the package is downloaded and written, then
            // the index, and each WWW is disposed after its bytes are saved.
            File.WriteAllBytes(TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + CFG_MD5_NAME, www.bytes);
            www.Dispose();
            www = new WWW(path + LUA_PKG_NAME);
            yield return www;
            File.WriteAllBytes(LUA_PKG_PATH, www.bytes);
            www.Dispose();
            www = null;
            File.WriteAllBytes(TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + LUA_CFG_NAME, wwwCfg.bytes);
            wwwCfg.Dispose();
            wwwCfg = null;
        }
        // When no copy was needed, the two requests are still open and are released here.
        if (wwwCfg != null) {
            wwwCfg.Dispose();
        }
        if (www != null) {
            www.Dispose();
        }

        Debugger.Log("LuaFileCfg..............loadCfg4.... : " + DateTime.Now);
        Debugger.Log("LuaFileCfg..............need copy .... : " + needCopy);

        map = new Dictionary<string, int[]>();
        LUA_CFG_PATH = TalnoRa.PathTools.GetPersistentDataPath() + "/clres/" + LUA_CFG_NAME;
        // Parsing moves to a worker thread; loadCfgFile finishes by scheduling the stored callback
        // on the main thread.
        Loom.StartSingleThread(loadCfgFile, System.Threading.ThreadPriority.Normal, true);
    }



    /// <summary>
    /// Worker-thread parser. Each line "name,offset,size" becomes map[name] = {offset, size}; for
    /// example "main,0,512" maps "main" to {0, 512}. A repeated name keeps its last line, and a
    /// line with fewer than three fields throws.
    /// </summary>
    private void loadCfgFile() {
        Debugger.Log("LuaFileCfg..............loadCfg5.... : " + DateTime.Now);

        foreach (string line in File.ReadAllLines(LUA_CFG_PATH)) {
            string[] items = line.Split(',');
            map[items[0]] = new int[] { int.Parse(items[1]), int.Parse(items[2]) };
        }

        Debugger.Log("LuaFileCfg..............loadCfg6.... : " + DateTime.Now);

        // The callback is cleared after running so the stored delegate is not kept.
        Loom.DispatchToMainThread(() => {
            cfgCallBack();
            cfgCallBack = null;
        }, false, true);
    }


	/// <summary>
	/// 加载文件，不检索
	/// </summary>
	/// <returns>The load.</returns>
	/// <param name="path">Path.</param>
	public static byte[] load(string path){
        // Cuts at the first dot: "ui/main.lua" becomes "ui/main", and "a.b.lua" becomes "a".
        if (path.Contains(".")) {
            path = path.Split('.')[0];
        }
		byte[] buffer = null;
		// A missing key or a null map is caught and logged, and null is returned.
		try {
            int _Offset = map[path][0];
            int _Size = map[path][1];
            if (fs == null) {
                fs = new FileStream(LUA_PKG_PATH, FileMode.Open);
            }
            buffer = new byte[_Size];
            fs.Position = _Offset;
            fs.Read(buffer, 0, _Size);
		} catch (Exception e) {
			Debugger.Log(e.Message);
		}
		return buffer;
	}


	/// <summary>
	/// 释放文件
	/// </summary>
	public static void dispose(){
		// After this, load returns null until GetCfg rebuilds the map.
		if(fs != null){
			fs.Close();
			fs.Dispose();
			fs = null;
		}
		if(map != null){
			map.Clear();
			map = null;
		}
	}
}
