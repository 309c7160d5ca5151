// Stand-in for the maker's framework (bririlin.unity.util and bririlin.common.cfg): logging,
// string and bit helpers, save-data properties and the debug-print switch.
using System;

namespace bririlin.unity.util
{
	public static class Log
	{
		public static void Info(string message, object arg)
		{
			Console.WriteLine(arg == null ? message : message + " " + arg);
		}
	}

	public static class StringUtil
	{
		public static string[] Split(string src, string delimiter)
		{
			return src.Split(delimiter);
		}
	}

	public static class BitUtil
	{
		public static bool Check(int value, int flag)
		{
			return (value & flag) != 0;
		}
	}

	/// <summary>
	/// Save data: copies of the default arrays it is made from.
	/// </summary>
	public class Property
	{
		public int[] ints;
		public long[] lngs;
		public string[] strs;

		public Property(int[] ints, long[] lngs, string[] strs)
		{
			this.ints = (int[])ints.Clone();
			this.lngs = (long[])lngs.Clone();
			this.strs = (string[])strs.Clone();
		}
	}
}

namespace bririlin.common.cfg
{
	public static class Config
	{
		public static bool PRINT;
	}
}
