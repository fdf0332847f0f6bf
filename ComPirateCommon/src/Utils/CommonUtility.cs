/*
 * Extension helpers for Dictionary<TKey,TValue>. They read keys by enumeration position, copy a
 * slice chosen by a given key list, and build new dictionaries whose entries are inserted in
 * sorted key or value order. None of them changes the source dictionary. Each sorting method
 * orders the keys with the default comparer, then adds the key and value pairs to a fresh
 * dictionary in that order. The Dic* variants add a descending option by reversing the ascending
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Pirate.Common.Utils
{
    public static class CommonUtility
    {



        //getfromdictionary: get index_th element in dictionary by order
        public static TKey GetKey<TKey, TValue>(this Dictionary<TKey, TValue> target, int index)
        {
            // Keys are copied in the dictionary's own enumeration order, so index 0 is the first
            // key enumerated. An index equal to or beyond the count throws here, and a negative
            // index fails in the list lookup.
            List<TKey> keyList = new List<TKey>();
            foreach (TKey tempkey in target.Keys)
            {
                keyList.Add(tempkey);
            }
            if (keyList.Count <= index)
            {
                throw new Exception("not correct key");
            }
            return keyList[index];
        }

        /// <summary>
        /// get keys in a dictionary 
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="target"></param>
        /// <returns></returns>
        public static List<TKey> GetKey<TKey, TValue>(this Dictionary<TKey, TValue> target)
        {
            List<TKey> keyList = new List<TKey>();
            foreach (var tempkey in target.Keys)
            {
                keyList.Add(tempkey);
            }
            return keyList;
        }

        // "GetSubDictionary": get a sub dictionary
        public static Dictionary<TKey, TValue> GetSubDictionary<TKey, TValue>(this Dictionary<TKey, TValue> target, List<TKey> keys, int startIndex, int length)
        {
            Dictionary<TKey, TValue> subDictionary = new Dictionary<TKey, TValue>();
            for (int i = 0; i < length; ++i)
            {
                // Position i of the slice takes keys[startIndex + i]. A range past the end of the
                // key list, a key absent from target, or a key listed twice all throw.
                subDictionary.Add(keys[startIndex + i], target[keys[startIndex + i]]);
            }
            return subDictionary;
        }

        //CommonUtility.SortDicKeys / CommonUtility.SortDicValues:sort dictionary according to key or value ,could use extended method
        public static Dictionary<TKey, TValue> SortDicKeys<TKey, TValue>(this Dictionary<TKey, TValue> target)
        {
            // Keys must be comparable by the default comparer, otherwise sorting throws when the
            // query is enumerated below. The result holds the same entries, in the same order, as
            // DicOrderByKey with descending false.
            IOrderedEnumerable<TKey> sortedKeys = from k in target.Keys orderby k select k;
            Dictionary<TKey, TValue> resultDic = new Dictionary<TKey, TValue>();
            foreach (TKey tempKey in sortedKeys)
            {
                resultDic.Add(tempKey, target[tempKey]);
            }
            return resultDic;
        }

        // values must be orderable
        public static Dictionary<TKey, TValue> SortDicValues<TKey, TValue>(this Dictionary<TKey, TValue> target)
        {
            // OrderBy is stable, so keys with equal values keep their enumeration order.
            IOrderedEnumerable<TKey> sortedKeys = from k in target.Keys orderby target[k] select k;
            Dictionary<TKey, TValue> resultDic = new Dictionary<TKey, TValue>();
            foreach (TKey tempKey in sortedKeys)
            {
                resultDic.Add(tempKey, target[tempKey]);
            }
            return resultDic;
        }

        public static Dictionary<TKey, TValue> DicOrderByKey<TKey, TValue>(this Dictionary<TKey, TValue> target, bool descending)
        {
            IEnumerable<TKey> orderedKeys = from k in target.Keys orderby k select k;
            if (descending)
            {
                orderedKeys = orderedKeys.Reverse();
            }
            Dictionary<TKey, TValue> resultDic = new Dictionary<TKey, TValue>();
            foreach (var ele in orderedKeys)
            {
                resultDic.Add(ele, target[ele]);
            }
            return resultDic;
        }

        public static Dictionary<TKey, TValue> DicOrderByKey<TKey, TValue>(this Dictionary<TKey, TValue> target)
        {
            return DicOrderByKey<TKey, TValue>(target, false);
        }

        public static Dictionary<TKey, TValue> DicOrderByValue<TKey, TValue>(this Dictionary<TKey, TValue> target, bool descending)
        {
            IEnumerable<TKey> orderedKeys = from k in target.Keys orderby target[k] select k;
            if (descending)
            {
                // Descending is the ascending order reversed, so ties are reversed too: a=2, b=1,
                // c=2 gives b, a, c ascending and c, a, b descending.
                orderedKeys = orderedKeys.Reverse();
            }
            Dictionary<TKey, TValue> resultDic = new Dictionary<TKey, TValue>();
            foreach (var ele in orderedKeys)
            {
                resultDic.Add(ele, target[ele]);
            }
            return resultDic;
        }

        public static Dictionary<TKey, TValue> DicOrderByValue<TKey, TValue>(this Dictionary<TKey, TValue> target)
        {
            return DicOrderByValue<TKey, TValue>(target, false);
        }
    }
}
