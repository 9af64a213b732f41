using System;
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Misc
{
    /// <summary>
    /// String and sequence helpers used across the services.
    /// </summary>
    public static class SequenceExtensions
    {
        public static bool IgnoreCaseEquals(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public static string IfEmptyReturn(this string value, string other)
        {
            return string.IsNullOrEmpty(value) ? other : value;
        }

        /// <summary>
        /// Compares dotted version numbers part by part ("2.0.10" is newer than "2.0.2"); a missing part counts as 0.
        /// </summary>
        public static bool IsNewerThan(this string version, string other)
        {
            int[] Parts(string v) => (v ?? "").Split('.').Select(p => int.TryParse(new string(p.TakeWhile(char.IsDigit).ToArray()), out var n) ? n : 0).ToArray();
            var a = Parts(version);
            var b = Parts(other);
            for (var i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                var x = i < a.Length ? a[i] : 0;
                var y = i < b.Length ? b[i] : 0;
                if (x != y) return x > y;
            }
            return false;
        }

        public static IEnumerable<T[]> Chunk<T>(this IEnumerable<T> source, int size)
        {
            var chunk = new List<T>(size);
            foreach (var item in source)
            {
                chunk.Add(item);
                if (chunk.Count < size) continue;
                yield return chunk.ToArray();
                chunk.Clear();
            }
            if (chunk.Count > 0) yield return chunk.ToArray();
        }

        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Pairs the items of both sequences by key; an item without a partner is paired with the default of
        /// the other side.
        /// </summary>
        public static IEnumerable<TResult> FullOuterJoin<TA, TB, TKey, TResult>(this IEnumerable<TA> a, IEnumerable<TB> b,
            Func<TA, TKey> keyA, Func<TB, TKey> keyB, Func<TA, TB, TKey, TResult> projection, TA defaultA, TB defaultB)
        {
            var lookupA = a.ToLookup(keyA);
            var lookupB = b.ToLookup(keyB);
            return lookupA.Select(g => g.Key).Union(lookupB.Select(g => g.Key))
                .SelectMany(key => lookupA[key].DefaultIfEmpty(defaultA)
                    .SelectMany(x => lookupB[key].DefaultIfEmpty(defaultB).Select(y => projection(x, y, key))));
        }

        /// <summary>
        /// Takes items while the accumulated value, carried from item to item, says to go on.
        /// </summary>
        public static IEnumerable<T> TakeWhileAggregate<T, TAcc>(this IEnumerable<T> source, TAcc seed, Func<T, TAcc, Tuple<TAcc, bool>> step)
        {
            var acc = seed;
            foreach (var item in source)
            {
                var next = step(item, acc);
                if (!next.Item2) yield break;
                acc = next.Item1;
                yield return item;
            }
        }
    }
}
