/*
 * Converts text to and from Base64 over its UTF-8 bytes; null or empty input gives an empty string
 * in both directions.
 */
using System;
using System.Text;

namespace RalleTro.WELTERIX.Common.Formatting
{
	public static class Base64Util
	{
		public static string EncodeTo64 (string toEncode)
		{
			if (string.IsNullOrEmpty (toEncode))
			{
				return "";
			}

			byte [] toEncodeAsBytes = Encoding.UTF8.GetBytes (toEncode);
			return Convert.ToBase64String (toEncodeAsBytes);
		}
	
		public static string DecodeFrom64 (string encodedData)
		{
			if (string.IsNullOrEmpty (encodedData))
			{
				return "";
			}

			// Input that is not valid Base64 throws FormatException here; for example, "aGk="
			// decodes to "hi".
			byte [] encodedDataAsBytes = Convert.FromBase64String (encodedData);
			return Encoding.UTF8.GetString (encodedDataAsBytes);
		}
	}
}
