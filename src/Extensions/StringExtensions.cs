using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Разделяет строку на части указанной длины.
        /// </summary>
        /// <param name="str">Исходная строка.</param>
        /// <param name="size">Размер каждой части строки.</param>
        /// <returns>Массив частей строки.</returns>
        public static IEnumerable<string> Divide(this string str, int size)
        {
            // size must be positive. The last part may be shorter: "abcde" by 2 gives "ab", "cd",
            // "e". Empty input yields nothing.
            int idx = 0;
            while (idx < str.Length)
            {
                yield return str.Substring(idx, Math.Min(size, str.Length - idx));
                idx += size;
            }
        }

        public static bool IsExpression(this string str)
        {
            return str.StartsWith("${{");
        }

        public static string GetExpression(this string str)
        {
            // Drops the three-character "${{" prefix and two trailing characters: "${{x}}" gives
            // "x". Under five characters throws.
            return str.Substring(3, str.Length - 2 - 3);
        }
    }
}
