using UnityEngine;
using SLua;

namespace RENVEVIK
{
	/// <summary>
	/// Runs on the main thread, once a frame, the HTTP callbacks that worker threads queue.
	/// </summary>
	[CustomLuaClass]
	public class ThreadCallbackHandler : MonoBehaviour
	{
		void Update()
		{
			CustomHttpRequest.CheckAsyncCallback();
			CustomHttpDownload.CheckAsyncCallback();
		}
	}
}
