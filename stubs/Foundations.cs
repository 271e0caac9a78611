// Stand-in for Ace.Foundations, the framework's array and list helpers (a sibling library that can't be had here),
// with the members that Ace.Core calls.

using System;
using System.Collections;
using System.Collections.Generic;

namespace Ace.Foundations
{
	/// <summary>
	/// Helpers for arrays.
	/// </summary>
	public static class ArrayUtils
	{
		/// <summary>
		/// Returns the length of the array, 0 for null.
		/// </summary>
		public static int GetLength(object[] array)
		{
			return array == null ? 0 : array.Length;
		}

		/// <summary>
		/// Returns true when the array is null or has no items.
		/// </summary>
		public static bool IsNullOrEmpty(object[] array)
		{
			return GetLength(array) == 0;
		}

		/// <summary>
		/// Returns true when the array holds the item.
		/// </summary>
		public static bool Contains<T>(T[] array, T item)
		{
			return array != null && Array.IndexOf(array, item) >= 0;
		}

		/// <summary>
		/// Copies the items of a list to an array.
		/// </summary>
		public static T[] ToArray<T>(List<T> list)
		{
			return list.ToArray();
		}

		/// <summary>
		/// Returns true when both arrays hold the same items in the same order.
		/// </summary>
		public static bool Compare(object[] first, object[] second)
		{
			int count = GetLength(first);
			if (count != GetLength(second))
			{
				return false;
			}

			for (int i = 0; i < count; i++)
			{
				if (!Equals(first[i], second[i]))
				{
					return false;
				}
			}

			return true;
		}
	}

	/// <summary>
	/// Helpers for lists and collections.
	/// </summary>
	public static class ListUtils
	{
		/// <summary>
		/// Returns the number of items in the collection, 0 for null.
		/// </summary>
		public static int GetCount(ICollection collection)
		{
			return collection == null ? 0 : collection.Count;
		}

		/// <summary>
		/// Copies the items of a collection to an object array.
		/// </summary>
		public static Array CastToArray(ICollection collection)
		{
			var array = new object[collection.Count];
			collection.CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Returns a list of the items for which the predicate is false.
		/// </summary>
		public static List<T> Exclude<T>(T[] items, Func<T, bool> predicate)
		{
			var kept = new List<T>();
			for (int i = 0, count = items.Length; i < count; i++)
			{
				if (predicate(items[i]))
				{
					continue;
				}

				kept.Add(items[i]);
			}

			return kept;
		}
	}

	/// <summary>
	/// Helpers for enumerables.
	/// </summary>
	public static class EnumerableUtils
	{
		/// <summary>
		/// Copies an enumerable of strings to an array.
		/// </summary>
		public static string[] CastEnumerableOfStringToArray(IEnumerable<string> items)
		{
			return new List<string>(items).ToArray();
		}
	}

	/// <summary>
	/// What changed between two arrays.
	/// </summary>
	public class ArrayComparisonResults
	{
		/// <summary>
		/// The items of the new array that the old one lacks, in the new order.
		/// </summary>
		public Array Added { get; set; }

		/// <summary>
		/// The items of the old array that the new one lacks, in the old order.
		/// </summary>
		public Array Removed { get; set; }

		/// <summary>
		/// The items that both arrays hold, in the old order.
		/// </summary>
		public Array Existing { get; set; }
	}

	/// <summary>
	/// Compares an old array with a new one.
	/// </summary>
	public class ArrayComparer
	{
		private readonly object[] oldItems;
		private readonly object[] newItems;

		/// <summary>
		/// Creates a comparer of the old array with the new one.
		/// </summary>
		public ArrayComparer(object[] oldItems, object[] newItems)
		{
			this.oldItems = oldItems ?? new object[0];
			this.newItems = newItems ?? new object[0];
		}

		/// <summary>
		/// Returns the items added, removed and kept, or null when nothing was added or removed.
		/// </summary>
		public ArrayComparisonResults Compare()
		{
			List<object> added = ListUtils.Exclude<object>(newItems, (item) => ArrayUtils.Contains(oldItems, item));
			List<object> removed = ListUtils.Exclude<object>(oldItems, (item) => ArrayUtils.Contains(newItems, item));
			if (added.Count == 0 && removed.Count == 0)
			{
				return null;
			}

			return new ArrayComparisonResults
			{
				Added = added.ToArray(),
				Removed = removed.ToArray(),
				Existing = ListUtils.Exclude<object>(oldItems, (item) => !ArrayUtils.Contains(newItems, item)).ToArray()
			};
		}
	}
}
