// Stand-in of the crash-report service's SDK for this project: the service is not rebuilt; the log
// callback it installs keeps what it would report.
using System.Collections.Generic;
using UnityEngine;

public class CrashSdkImpl
{
	public static readonly List<string> reports = new List<string>();
	static bool installed;

	static CrashSdkImpl()
	{
		EngineHost.OnReset += () => { installed = false; reports.Clear(); };
	}

	public static void StartInitLogCallback()
	{
		if (installed) return;
		installed = true;
		Application.logMessageReceived += OnLog;
	}

	static void OnLog(string condition, string stackTrace, LogType type)
	{
		if (type == LogType.Error || type == LogType.Exception)
			reports.Add(condition);
	}
}
