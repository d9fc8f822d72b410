// Stand-in of the Unity engine for this project: Profiler answering this process's own memory figures.
using System;
using System.Diagnostics;

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static long GetTotalAllocatedMemoryLong() { return Environment.WorkingSet; }
		public static long GetTotalReservedMemoryLong() { using (var p = Process.GetCurrentProcess()) return p.VirtualMemorySize64; }
		public static long GetMonoUsedSizeLong() { return GC.GetTotalMemory(false); }
	}
}
