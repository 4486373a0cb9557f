/*
 * Profiles the Lua translator's object tables from a component that survives scene loads. Update
 * samples the sizes of the objects table and the back map once every 121 frames, and after every
 * 121 samples writes all samples kept so far plus a per-type count of both tables to text files
 * under the persistent data path. All files share a start-time suffix and a counter that numbers
 * each batch.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.IO;
public class ULuaObjWatcher : MonoBehaviour
{
	private int sampleInterval = 120;
	private int logOutInterval = 120;
	private int checkTick = 0;
	private int checkLogTick = 0;
	private static int logOutCount = 0;
	private static List<string> objectLength = new List<string>();
	/// <summary>
	/// Month, day, hour and minute of Start, joined without padding.
	/// </summary>
	private static string fileNameDateSuffix;

	void Start()
	{
		DontDestroyOnLoad(gameObject);
		var date = System.DateTime.Now;
		fileNameDateSuffix = string.Format("{0}{1}{2}{3}", date.Month, date.Day, date.Hour, date.Minute);
		logOutCount = 0;
		// Writes batch 0 of the type counts at start, before any sample exists.
		PrintLog();

		Debug.Log(Application.persistentDataPath);
	}

	void Update()
	{
		if (checkTick < sampleInterval)
		{
			++checkTick;
			return;
		}
		checkTick = 0;

		Debug.Log("This is test!!" + LuaScriptMgr._translator.objects.Count.ToString() + " : " + LuaScriptMgr._translator.objectsBackMap.Count.ToString());
		objectLength.Add(string.Format("{0},{1}", LuaScriptMgr._translator.objects.Count, LuaScriptMgr._translator.objectsBackMap.Count));

		if (checkLogTick < logOutInterval)
		{
			++checkLogTick;
			return;
		}
		checkLogTick = 0;

		// The sample file is written before PrintLog raises the counter, so both files of one
		// batch carry the same number.
		PrintObjCountLog();
		PrintLog();
	}

	private static string GetFilePath(string fileName)
	{
		// For example, name objectCount with suffix 1345 and counter 2 gives
		// objectCount1345_2.txt.
		return string.Format("{0}//{1}{2}_{3}.txt", Application.persistentDataPath, fileName, fileNameDateSuffix, logOutCount);
	}

	public static void PrintObjCountLog()
	{
		File.WriteAllLines(GetFilePath("objectCount"), objectLength.ToArray());
	}

	public static void PrintLog()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Counts entries per text of each stored value; "Error" counts values whose ToString
		// throws, such as a null value.
		Dictionary<string, int> logData = new Dictionary<string, int>{ {"Error", 0} };
		string key = "";
		foreach (var item in LuaScriptMgr._translator.objects)
		{
			try
			{
				if (!logData.ContainsKey(item.Value.ToString()))
				{
					logData.Add(item.Value.ToString(), 0);
				}
				key = item.Value.ToString();
				logData[key] = logData[key] + 1;
			}
			catch
			{
				key = "Error";
				logData[key] = logData[key] + 1;
			}
		}

		foreach (var item in logData)
		{
			stringBuilder.AppendLine(string.Format("{0},{1}", item.Key, item.Value));
		}
		File.WriteAllText(GetFilePath("objectInfo"), stringBuilder.ToString());


		stringBuilder.Length = 0;
		logData.Clear();
		logData.Add("Error", 0);
		// Second pass counts the back map the same way, by the text of each key.
		foreach (var item in LuaScriptMgr._translator.objectsBackMap)
		{
			try
			{
				if (!logData.ContainsKey(item.Key.ToString()))
				{
					logData.Add(item.Key.ToString(), 0);
				}
				key = item.Key.ToString();
				logData[key] = logData[key] + 1;
			}
			catch
			{
				key = "Error";
				logData[key] = logData[key] + 1;
			}
		}

		foreach (var item in logData)
		{
			stringBuilder.AppendLine(string.Format("{0},{1}", item.Key, item.Value));
		}
		File.WriteAllText(GetFilePath("objectsBackMapInfo"), stringBuilder.ToString());

		++logOutCount;
	}
	
}
