/*
 * Writes log lines to a text file in the persistent data path from a low-priority background
 * thread. Init moves the previous log to a temp file, opens a new appending UTF-8 writer and
 * starts the thread. HandleLog enqueues a timestamped line under a lock. The thread polls every
 * 150 ms and moves up to ten lines per pass into the file.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;
using TalnoRa;
using TalnoRa.Cheaper;

public class FileLogger
{
	static string outpath; //current log file path
	static string outpathOld = string.Empty; //last log file path
	static StreamWriter _writer;
	static Thread logThread; //async write log

	static int asyncWriteCounter = 0;
	static Queue<string> LogQueue = new Queue<string>();
	static object thisLock = new object();
	/// <summary>
	/// Reading this property changes state: it dequeues up to ten lines and appends them to
	/// _logBuff, then returns the text so far, so each read takes data out of the queue.
	/// </summary>
	static string logBuff
	{
		get
		{
			lock (thisLock)
			{
				int count = Mathf.Min(10, LogQueue.Count); //每次最多写10条日志

				for (int i = 0; i < count; i++)
				{
					_logBuff += LogQueue.Dequeue() + "\n";
					asyncWriteCounter++;
				}

				return _logBuff;
			}
		}
	}

	static string _logBuff = string.Empty;

	public static void Init()
	{
		// Once a writer exists, later calls return at once, so the rotation below runs only a
		// single time.
		if (_writer != null)
			return;

		outpathOld = PathTools.GetPersistentDataPath() + "/outLog_temp.txt";
		outpath = PathTools.GetPersistentDataPath() + "/outLog.txt";

		try
		{
			// An empty file is created when none exists so that File.Move has a source, and the
			// old temp file is deleted first because File.Move throws when the destination already
			// exists.
			if (!File.Exists(outpath))
			{
				using (File.Create(outpath))
				{
				}
			}

			if (File.Exists(outpathOld))
			{
				File.Delete(outpathOld);
			}

			File.Move(outpath, outpathOld);
			_writer = new StreamWriter(outpath, true, Encoding.UTF8);
		}
		catch (System.Exception e)
		{
			// After a failure here, neither a writer nor a thread is created.
			Debug.Log(string.Format("The process failed: {0}", e.ToString()));
			return;
		}

		CreateLogThread();

		//不备份本地的Log
		PlatformManager.SetFileNotBackUp(PathTools.GetPersistentDataPath() + "/outLog.txt");
		PlatformManager.SetFileNotBackUp(PathTools.GetPersistentDataPath() + "/outLog_temp.txt");
	}

	static void CreateLogThread()
	{
		if (logThread != null) return;
		logThread = new Thread(RunningAsyncWritingLog);
		logThread.Priority = System.Threading.ThreadPriority.Lowest;
		logThread.Name = "LogThread";
		logThread.Start();
	}

	static void AddToAsyncWriteBuff(string text)
	{
		lock (thisLock)
		{
			LogQueue.Enqueue(text);
		}
	}

	static void RunningAsyncWritingLog()
	{
		while (true)
		{
			// The getter call fills _logBuff, and the body then writes that text and clears it.
			if (!string.IsNullOrEmpty(logBuff))
			{
				_writer.Write(_logBuff);
				_writer.Flush();
				_logBuff = string.Empty;
			}

			Thread.Sleep(150);
		}
	}

	/// <summary>
	/// writelog to file
	/// </summary>
	/// <param name='logString'>
	/// Log string.
	/// </param>
	/// <param name='stackTrace'>
	/// Stack trace.
	/// </param>
	/// <param name='type'>
	/// Type.
	/// </param>
	public static void HandleLog(string logString, string stackTrace, LogType type)
	{
		AddToAsyncWriteBuff(System.DateTime.Now + ": " + logString);
	}

	private static void OnDestroy()
	{
		if (_writer != null)
		{
			_writer.Flush();
			_writer.Dispose();
		}
		_writer = null;
	}
}
