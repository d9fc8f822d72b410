// Stand-in of the Unity engine for this project: the download handler bases that game code derives from; what feeds them calls the protected members.
using System;
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler : IDisposable
	{
		public byte[] data { get { return GetData(); } }
		public string text { get { return GetText(); } }

		protected virtual byte[] GetData() { return null; }
		protected virtual string GetText() { var d = GetData(); return d == null ? null : Encoding.UTF8.GetString(d); }

		public virtual void Dispose() { }
	}

	public class DownloadHandlerScript : DownloadHandler
	{
		public DownloadHandlerScript() { }
		public DownloadHandlerScript(byte[] preallocatedBuffer) { }

		protected virtual bool ReceiveData(byte[] data, int dataLength) { return true; }
		protected virtual void ReceiveContentLength(int contentLength) { }
		protected virtual void CompleteContent() { }
	}
}
