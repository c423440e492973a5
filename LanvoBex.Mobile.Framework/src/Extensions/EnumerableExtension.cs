/*
 * Helpers for counting, locating, indexing and filtering non-generic sequences. Each helper treats
 * a null source as empty, returning 0, -1, null or an empty array. Each uses the ICollection or
 * IList member when the source implements it, and otherwise walks a new enumerator from the start.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanvoBex.Mobile.Framework.Extensions
{
    public static class EnumerableExtension
    {
        public static int Count(this IEnumerable enumerable)
        {
            if (enumerable == null)
                return 0;

            // ICollection reports its size directly; any other source is enumerated to the end to
            // count it.
            if (enumerable is ICollection collection)
                return collection.Count;

            var enumerator = enumerable.GetEnumerator();
            var count = 0;
            while (enumerator.MoveNext())
                count++;
            return count;
        }

        public static int GetPosition(this IEnumerable items, object item)
        {
            if (items == null)
                return -1;

            if (items is IList list)
                return list.IndexOf(item);

            var enumerator = items.GetEnumerator();
            var index = 0;
            while (enumerator.MoveNext())
            {
                // A null element matches only a null item, because calling Equals on it would
                // throw.
                if (enumerator.Current == null)
                {
                    if (item == null)
                        return index;
                }
                else if (enumerator.Current.Equals(item))
                    return index;
                index++;
            }

            return -1;
        }

        public static object ElementAt(this IEnumerable items, int position)
        {
            if (items == null)
                return null;

            if (items is IList list)
                return list[position];

            var enumerator = items.GetEnumerator();
            // MoveNext is called position + 1 times, which leaves Current on the requested
            // element; for position 2 that is three calls.
            for (var i = 0; i <= position; i++)
                enumerator.MoveNext();

            return enumerator.Current;
        }

        public static IEnumerable Filter(this IEnumerable items, Func<object, bool> predicate)
        {
            if (items == null)
                return Array.Empty<object>();

            var matched = new List<object>();
            foreach (var item in items)
            {
                if (predicate(item))
                    matched.Add(item);
            }
            // When nothing matches, a shared empty array is returned instead of the empty list.
            return matched.Count > 0 ? matched : Array.Empty<object>();
        }
    }
}
