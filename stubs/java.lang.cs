// Stand-in for the Java-compatibility layer's java.lang: boxed ints, Math and String helpers.
using System;

namespace java.lang
{
	public class JInteger
	{
		private readonly int value;

		public JInteger(int value)
		{
			this.value = value;
		}

		public int IntValue()
		{
			return value;
		}

		/// <summary>
		/// Trims before parsing, so " 5 " gives 5, unlike Java's Integer.parseInt, which throws on
		/// the spaces.
		/// </summary>
		public static int ParseInt(string s)
		{
			return int.Parse(s.Trim());
		}
	}

	public static class JMath
	{
		/// <summary>
		/// int.MinValue throws OverflowException here, unlike Java's Math.abs, which returns it
		/// unchanged.
		/// </summary>
		public static int Abs(int value)
		{
			return Math.Abs(value);
		}
	}

	public static class StringEx
	{
		public static int Length(string s)
		{
			return s.Length;
		}

		public static char CharAt(string s, int index)
		{
			return s[index];
		}
	}
}
