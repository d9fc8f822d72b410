/*
 * Lua-callable UI helpers: a depth-first search of a transform's descendants by name, and an
 * InputField filter that rejects surrogate characters.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using SLua;

namespace RENVEVIK
{
	[CustomLuaClass]
	public class GameUtility
	{
		public static Transform findTransform(Transform trans, string name)
		{
			for (int n = 0; n < trans.childCount; ++n)
			{
				Transform child = trans.GetChild(n);
				if (child.name == name)
					return child;
				// Each child's name is checked before recursing into it, so the first match in
				// child order wins; trans itself is never compared.
				Transform rt = findTransform(child, name);
				if (rt != null)
					return rt;
			}
			return null;
		}


		static InputField.OnValidateInput rr;
		static char MyOnValidateInput(string text, int charIndex, char addedChar)
		{
			if (System.Char.GetUnicodeCategory(addedChar) == System.Globalization.UnicodeCategory.Surrogate)
			{
				// Returning '\0' makes InputField drop the character. Both halves of a surrogate
				// pair are rejected, such as those that make up an emoji.
				return '\0';
			}
			return addedChar;
		}

		public static void AddValidateInput(InputField inputField)
		{
			if (inputField == null)
				return;
			
			inputField.onValidateInput = MyOnValidateInput;
		}


	}
}
