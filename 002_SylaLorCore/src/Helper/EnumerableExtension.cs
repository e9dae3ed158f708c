using System;
using System.Collections.Generic;

namespace SylaLor.Core.Helper
{
    public static class EnumerableExtension
    {
        /// <summary>
        /// Runs the action on each item, like List.ForEach, for any sequence (e.g. a query).
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
