/*
 * Integer helpers. Clamp bounds a value, so Clamp(7, 1, 4) gives 4, and ForEach runs an action
 * over each integer in order.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
	public static class NumericExtensions
	{
		public static int Clamp (int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static void ForEach (this IEnumerable<int> values, Action<int> action)
		{
			foreach (int value in values) {
				action (value);
			}
		}
	}
}
