using System;
using System.Collections.Generic;
using System.Linq;

namespace GarvaVia
{
    /// <summary> 
    /// Extension methods for Linq.
    /// </summary>
    public static class LinqUtils
    {
        /// <summary>
        /// Returns distinct linq data using a function to determine the key from each item. 
        /// </summary>
        /// <typeparam name="T">Type of data.</typeparam>
        /// <typeparam name="TKey">Key Type used to identify uniqueness.</typeparam>
        /// <param name="source">IEnumerable source</param>
        /// <param name="keySelector">Function</param>
        /// <example>
        /// <code>
        ///  var items = 
        ///    new[] { new { Part = 1, Name = "A" }, 
        ///            new { Part = 2, Name = "B" }, 
        ///            new { Part = 2, Name = "C" }, }; 
        ///  var distinctItems = items.DistinctBy( i => i.Part );
        /// </code>
        /// Result: A,B
        /// </example>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(
        this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // Keeps the first element for each key, in source order. Because of the yield,
            // keySelector runs during enumeration, and each enumeration starts with an empty set.
            HashSet<TKey> seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
                if (seenKeys.Add(keySelector(element))) yield return element;
        }
    }
}
