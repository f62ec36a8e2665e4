using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game;

namespace Evrino.MadDogs.Utils
{
    /// <summary>
    /// Extention methods for standart Dictionary
    /// </summary>
    public static class DictionaryExtentions
    {
        /// <summary>
        /// Descrement item in dictionary
        /// </summary>
        /// <param name="dictionary">Source dictionary</param>>
        /// <param name="key">Item index</param>
        /// <param name="count">Item increment</param>
        public static int Decrement<ItemT>(this Dictionary<ItemT,int> dictionary,ItemT key,int count=1)
        {
            // Decrement is Increment with the count negated, so a missing key starts at -count.
            return Increment(dictionary,key,-count);
        }
            
        /// <summary>
        /// Increment item in dictionary
        /// </summary>
        /// <param name="dictionary">Source dictionary</param>>
        /// <param name="key">Item index</param>
        /// <param name="count">Item increment</param>
        public static int Increment<ItemT>(this Dictionary<ItemT,int> dictionary,ItemT key,int count=1)
        {
            if (dictionary==null)
                throw new ArgumentNullException("dictionary");
                
            int ret;
            
            // On a miss TryGetValue leaves ret at 0, so the sum returned below is correct on both
            // branches.
            if (!dictionary.TryGetValue(key,out ret))
                dictionary[key]=count;
            else
                dictionary[key]=ret+count;
                
            return ret+count;
        }
        
        /// <summary>
        /// Absolute increment item in dictionary
        /// </summary>
        /// <param name="dictionary">Source dictionary</param>>
        /// <param name="key">Item index</param>
        /// <param name="count">Item increment</param>
        public static int AddAbs<ItemT>(this Dictionary<ItemT,int> dictionary,ItemT key,int count)
        {
            if (dictionary==null)
                throw new ArgumentNullException("dictionary");
                
            int val,sum;
            
            // A new key, or one holding zero, takes count as given, sign included.
            if (!dictionary.TryGetValue(key,out val) || val==0)
                dictionary[key]=sum=count;
            else
                dictionary[key]=sum=(Math.Abs(val)+Math.Abs(count))*Math.Sign(val);
                
            return sum;
        }
        
        /// <summary>
        /// Заменяет вызов if(mydict.ContainsKey(X)){...}
        /// </summary>
        public static VT GetValueOrDefault<KT,VT>(this IDictionary<KT,VT> dict,KT key,VT defaultValue=default(VT))
        {
            // A null dictionary is treated like a missing key rather than an error.
            if (dict==null)
                return defaultValue;

            VT val;

            if (!dict.TryGetValue(key,out val))
                return defaultValue;

            return val;
        }

        /// <summary>
        /// Заменяет вызов if(mydict.ContainsKey(X)){...}
        /// </summary>
        public static V2T GetAndCastValueOrDefault<KT,VT,V2T>(this IDictionary<KT,VT> dict,KT key,V2T defaultValue=default(V2T))
        {
            if (dict==null)
                return defaultValue;

            VT val;

            if (!dict.TryGetValue(key,out val))
                return defaultValue;

            #pragma warning disable CS0184
            if (val is V2T castedValue)
                return castedValue;
            #pragma warning restore CS0184

            // Otherwise the value goes through Convert.ChangeType, which can throw for types that
            // cannot be converted.
            return (V2T)Convert.ChangeType(val,typeof(V2T));
        }

        /// <summary>
        /// Multiply an each Dictionary<KeyT,int> value by a 'scale' and set it to Dictionary
        /// </summary>
        public static void ScaleValue<KeyT>(this Dictionary<KeyT,int> dict,int scale)
        {
            if (dict==null)
                throw new ArgumentNullException("dict");

            // Keys are copied first because setting a value while enumerating Keys would
            // invalidate the enumerator.
            foreach (var key in dict.Keys.ToArray())
                dict[key]=dict[key]*scale;
        }

        /// <summary>
        /// Multiply an each ItemsWithCount<string,int> value by a 'scale' and set it to Dictionary
        /// </summary>
        public static void ScaleValue(this ItemsWithQuantity dict,int scale)
        {
            if (dict==null)
                throw new ArgumentNullException("dict");

            foreach (var key in dict.Keys.ToArray())
                dict[key]=dict[key]*scale;
        }

        /// <summary>
        /// Multiply an each Dictionary<KeyT,int> value by a 'scale' and set it to Dictionary
        /// </summary>
        /// <param name="rounding">0 = Round, negative = truncate, positive = Floor</param>
        public static void ScaleValue<KeyT>(this Dictionary<KeyT,int> dict,float scale,int rounding = 0)
        {
            if (dict==null)
                throw new ArgumentNullException("dict");

            foreach (var key in dict.Keys.ToArray())
            {
                // With scale 0.5, a value of -3 gives -1 when truncated, -2 with Floor and -2 with
                // Round, since Round sends -1.5 to the even number.
                if (rounding<0)
                    dict[key]=(int)(dict[key]*scale);
                else if (rounding>0)
                    dict[key]=(int)Math.Floor(dict[key]*scale);
                else
                    dict[key]=(int)Math.Round(dict[key]*scale,0);
            }
        }

        /// <summary>
        /// Multiply an each ItemsWithCount<string,int> value by a 'scale' and set it to Dictionary
        /// </summary>
        /// <param name="rounding">0 = Round, negative = truncate, positive = Floor</param>
        public static void ScaleValue(this ItemsWithQuantity dict,float scale,int rounding = 0)
        {
            if (dict==null)
                throw new ArgumentNullException("dict");

            foreach (var key in dict.Keys.ToArray())
            {
                if (rounding<0)
                    dict[key]=(int)(dict[key]*scale);
                else if (rounding>0)
                    dict[key]=(int)Math.Floor(dict[key]*scale);
                else
                    dict[key]=(int)Math.Round(dict[key]*scale,0);
            }
        }

        /// <summary>
        /// LINQ ToDictionary but for SortedDictionary
        /// </summary>
        public static SortedDictionary<KeyT,ValueT> ToSortedDictionary<EnumT,KeyT,ValueT>(this IEnumerable<EnumT> enumerable,Func<EnumT,KeyT> keySelector,Func<EnumT,ValueT> valueSelector)
        {
            // Duplicate keys throw here, before any sorting takes place.
            var dict=enumerable.ToDictionary(keySelector,valueSelector);
            return new SortedDictionary<KeyT,ValueT>(dict);
        }

        // LINQ ToDictionary but for SortedDictionary
        public static SortedDictionary<KeyT,EnumT> ToSortedDictionary<EnumT,KeyT>(this IEnumerable<EnumT> enumerable,Func<EnumT,KeyT> keySelector)
        {
            var dict=enumerable.ToDictionary(keySelector);
            return new SortedDictionary<KeyT,EnumT>(dict);
        }

        /// <summary>
        /// LINQ ToDictionary but for SortedList
        /// </summary>
        public static SortedList<KeyT,ValueT> ToSortedList<EnumT,KeyT,ValueT>(this IEnumerable<EnumT> enumerable,Func<EnumT,KeyT> keySelector,Func<EnumT,ValueT> valueSelector)
        {
            // Duplicate keys throw here, as in ToDictionary.
            var dict=enumerable.ToDictionary(keySelector,valueSelector);
            return new SortedList<KeyT,ValueT>(dict);
        }

        // LINQ ToDictionary but for SortedList
        public static SortedList<KeyT,EnumT> ToSortedList<EnumT,KeyT>(this IEnumerable<EnumT> enumerable,Func<EnumT,KeyT> keySelector)
        {
            var dict=enumerable.ToDictionary(keySelector);
            return new SortedList<KeyT,EnumT>(dict);
        }

        /// <summary>
        /// Simple convert SortedList into List
        /// </summary>
        public static List<KeyValuePair<KeyT,ValueT>> ToList<KeyT,ValueT>(this SortedList<KeyT,ValueT> sortedList)
        {
            var ret=new List<KeyValuePair<KeyT,ValueT>>();

            foreach (var kvp in sortedList)
            {
                ret.Add(new KeyValuePair<KeyT,ValueT>(kvp.Key,kvp.Value));
            }

            return ret;
        }

        /// <summary>
        /// ToHashSet for LINQ
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> enumerable)
        {
            return new HashSet<T>(enumerable);
        }

        /// <summary>
        /// ToHashSet for LINQ
        /// </summary>
        public static HashSet<T> ToHashSet<T>(this IEnumerable<T> enumerable,IEqualityComparer<T> comparer)
        {
            return new HashSet<T>(enumerable,comparer);
        }
    }
}
