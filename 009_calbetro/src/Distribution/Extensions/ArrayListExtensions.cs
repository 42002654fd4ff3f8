/*
 * Copies an ArrayList into a new List<T>, keeping element order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Distribution.Extensions
{
	internal static class ArrayListExtensions
	{
		public static List<T> ToGenericList<T>(this ArrayList a)
		{
			List<T> list = new List<T>(a.Count);
			// Each element is cast to T; a mismatched element throws InvalidCastException.
			foreach (T item in a)
			{
				list.Add(item);
			}
			return list;
		}
	}
}
