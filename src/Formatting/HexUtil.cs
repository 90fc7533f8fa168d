/*
 * Converts between hex strings and byte arrays. ToBinary cuts the string into two-character pairs
 * with Slice and parses each pair with ToByte, while BytesToHexString goes the other way through
 * BitConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.Common.Formatting
{
    public static class HexUtil
    {
        public static byte[] ToBinary(this string hex)
        {
            // Null passes through as null, and an empty string gives an empty array.
            if (hex == null) return null;
            return hex.Slice(2).Select(s => s.ToByte()).ToArray();
        }

        private static IEnumerable<string> Slice(this string input, int partLength)
        {
            // An odd length such as "ABC" is rejected before any parsing; because Slice is an
            // iterator, the exception appears only when ToArray enumerates it.
            if (input.Length % partLength != 0)
                throw new ArgumentException(string.Format("Длина строки должна быть кратна {0}.", partLength), "input");

            for (int position = 0; position < input.Length; position += partLength)
                yield return input.Substring(position, partLength);
        }

        private static byte ToByte(this string input)
        {
            try
            {
                // Parses in base 16 regardless of letter case, so "0a" and "0A" both give 10; a
                // non-hex pair is rethrown as ArgumentException with the original as inner
                // exception.
                return Convert.ToByte(input, 16);
            }
            catch (FormatException ex)
            {
                throw new ArgumentException("Некорректный формат строки.", "input", ex);
            }
        }
        
        /// <summary>
        /// Перевод hex-строки в байты
        /// </summary>
        public static byte[] HexStringToBytes(string hex)
        {
            return hex.ToBinary();
        }
        /// <summary>
        /// Перевод массива байт в hex-строку
        /// </summary>
        public static String BytesToHexString(this byte[] bytes)
        {
            // Null gives an empty string, whereas ToBinary returns null for null.
            if (bytes == null) return string.Empty;
            // BitConverter writes uppercase pairs joined by dashes, so {0x0A, 0xFF} becomes
            // "0A-FF" and then "0AFF".
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
