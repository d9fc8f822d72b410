using System;
using UnityEngine.Networking;
using SLua;

namespace RENVEVIK
{
	/// <summary>
	/// Hands on each block the engine receives, with its length and the whole content length, and then the end.
	/// </summary>
	[CustomLuaClass]
	public class CustomDownloadHandlerFile : DownloadHandlerScript
	{
		Action<byte[], int, int> onReceiveData;
		Action onComplete;
		int contentLength;

		public CustomDownloadHandlerFile(int bufferSize) : base(new byte[bufferSize])
		{
		}

		public void InitCallback(Action<byte[], int, int> receiveDataCallback, Action completeCallback)
		{
			onReceiveData = receiveDataCallback;
			onComplete = completeCallback;
		}

		protected override void ReceiveContentLength(int length)
		{
			contentLength = length;
		}

		protected override bool ReceiveData(byte[] data, int dataLength)
		{
			if (onReceiveData != null)
				onReceiveData(data, dataLength, contentLength);
			return true;
		}

		protected override void CompleteContent()
		{
			if (onComplete != null)
				onComplete();
		}
	}
}
