/*
 * Merging helpers that build a new Dictionary and leave both inputs unchanged; on a duplicate key
 * the second map's value wins.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Extensions
{
    public static class DictionaryExtensions
    {
        public static IDictionary<TKey, TValue> Merge<TKey, TValue>(this IDictionary<TKey, TValue> one,
            IDictionary<TKey, TValue> another)
        {
            // Copies the first map. For example, merging {a:1, b:2} with {b:3, c:4} gives {a:1,
            // b:3, c:4}.
            var result = new Dictionary<TKey, TValue>(one);
            foreach (var kv in another)
            {
                // The indexer both adds and replaces, so a key present in both maps takes the
                // second map's value.
                result[kv.Key] = kv.Value;
            }

            return result;
        }

        public static IDictionary<TKey, TValue> MergeWithReplace<TKey, TValue>(this IDictionary<TKey, TValue> one,
            IDictionary<TKey, TValue> another)
        {
            var result = new Dictionary<TKey, TValue>(one);
            foreach (var kv in another)
            {
                // Gives the same outcome as Merge, reached through the check-then-add helper.
                result.CreateNewOrUpdateExisting(kv.Key, kv.Value);
            }

            return result;
        }

        public static void CreateNewOrUpdateExisting<TKey, TValue>(
            this IDictionary<TKey, TValue> map, TKey key, TValue value)
        {
            // Relies on the map's own key lookup; for a Dictionary, a null key makes ContainsKey
            // throw.
            if (map.ContainsKey(key))
            {
                map[key] = value;
                return;
            }

            map.Add(key, value);
        }
    }
}
