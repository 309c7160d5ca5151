// Stand-in for the Java-compatibility layer's java.util: Vector over a List, random numbers and
// jagged-array creation.
using System;
using System.Collections.Generic;

namespace java.util
{
	public class Vector
	{
		private readonly List<object> items = new List<object>();

		public int Size()
		{
			return items.Count;
		}

		public object ElementAt(int index)
		{
			return items[index];
		}

		public void AddElement(object obj)
		{
			items.Add(obj);
		}

		public void SetElementAt(object obj, int index)
		{
			items[index] = obj;
		}

		public void RemoveElementAt(int index)
		{
			items.RemoveAt(index);
		}

		public void RemoveAllElements()
		{
			items.Clear();
		}
	}

	public class FastVector : Vector
	{
	}

	public class JRandom
	{
		private readonly Random random = new Random();

		public int NextInt()
		{
			return random.Next(int.MinValue, int.MaxValue);
		}
	}

	public static class JTool
	{
		/// <summary>
		/// A jagged array of T with the given sizes, e.g. int[][] of {256, 9}.
		/// </summary>
		public static T MakeArray<T>(int[] dims)
		{
			return (T)(object)MakeArray(typeof(T), dims, 0);
		}

		private static Array MakeArray(Type type, int[] dims, int depth)
		{
			Type element = type.GetElementType();
			Array array = Array.CreateInstance(element, dims[depth]);
			if (depth + 1 < dims.Length)
			{
				for (int i = 0; i < array.Length; ++i)
				{
					array.SetValue(MakeArray(element, dims, depth + 1), i);
				}
			}
			return array;
		}
	}
}
