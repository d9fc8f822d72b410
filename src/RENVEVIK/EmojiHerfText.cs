using UnityEngine.UI;

namespace RENVEVIK
{
	/// <summary>
	/// A Text that shares one emoji and link configuration, set as raw text by Lua.
	/// </summary>
	public class EmojiHerfText : Text
	{
		static string s_EmojiRawConfig;

		public static void SetEmojiRawConfig(string config)
		{
			s_EmojiRawConfig = config;
		}
	}
}
