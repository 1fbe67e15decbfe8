/*
 * Adds IsEmpty to lists: true when Count is 0; a null list throws.
 */
using System.Collections.Generic;

public static class ListExtensions
{
	public static bool IsEmpty<T>(this List<T> list)
	{
		return list.Count == 0;
	}
}
