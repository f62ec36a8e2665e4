/*
 * Linear scans that return the element with the largest or smallest extracted key, without sorting
 * or allocating. Both evaluate the extractor once per element, plus once more whenever a new best
 * is found.
 */
using System;
using System.Collections.Generic;

namespace Evrino.MadDogs.Game.Ai
{
    public static class ArrayUtils
    {
        /// <summary>
        /// Only a strictly greater key replaces the current best, so among equal keys the first one
        /// wins. An empty list gives null, which the class constraint allows.
        /// </summary>
        public static T FastMax<T, UT>(this IList<T> list, Func<T, UT> elementExtractor)
        where T : class
        where UT : IComparable<UT>
        {
            if (list.Count == 0)
                return null;
            
            T max = list[0];
            UT maxRank = elementExtractor(max);

            for (var i = 1; i < list.Count; i++)
            {
                if (elementExtractor(list[i]).CompareTo(maxRank) > 0)
                {
                    max = list[i];
                    maxRank = elementExtractor(max);
                }
            }
            
            return max;
        }
        
        
        /// <summary>
        /// There is no class constraint, so an empty list returns default(T), which is zero for
        /// value types. Ties keep the earliest element.
        /// </summary>
        public static T FastMin<T, UT>(this IList<T> list, Func<T, UT> elementExtractor)
        where UT : IComparable<UT>
        {
            if (list.Count == 0)
                return default(T);
            
            T min = list[0];
            UT minRank = elementExtractor(min);

            for (var i = 1; i < list.Count; i++)
            {
                if (elementExtractor(list[i]).CompareTo(minRank) < 0)
                {
                    min = list[i];
                    minRank = elementExtractor(min);                    
                }
            }
            
            return min;
        }
    }
}
