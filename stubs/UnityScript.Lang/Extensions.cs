// Replacement for UnityScript.Lang.Extensions: the length helper the compiled UnityScript calls.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array a)
		{
			return a.Length;
		}
	}
}
