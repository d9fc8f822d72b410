// Stand-in of the Unity engine for this project: VideoPlayer with its events, which the host raises; nothing is decoded.
namespace UnityEngine.Video
{
	public class VideoPlayer : Behaviour
	{
		public delegate void EventHandler(VideoPlayer source);
		public delegate void ErrorEventHandler(VideoPlayer source, string message);

		public event EventHandler loopPointReached;
		public event EventHandler prepareCompleted;
		public event ErrorEventHandler errorReceived;

		// Stand-in only: the host raises the player's events.
		public void RaiseLoopPointReached() { loopPointReached?.Invoke(this); }
		public void RaisePrepareCompleted() { prepareCompleted?.Invoke(this); }
		public void RaiseErrorReceived(string message) { errorReceived?.Invoke(this, message); }
	}
}
