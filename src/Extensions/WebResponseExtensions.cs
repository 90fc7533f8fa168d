/*
 * Reads the body of a web response as text and returns null instead of throwing if reading fails.
 */
using System;
using System.IO;
using System.Net;

namespace RalleTro.WELTERIX.Common.Extensions
{
    public static class WebResponseExtensions
    {
        public static string BodyAsString(this WebResponse response)
        {
            try
            {
                // StreamReader detects the encoding from a byte order mark and otherwise assumes
                // UTF-8; it does not use the response's declared charset.
                using (var stream = new StreamReader(response.GetResponseStream()))
                {
                    return stream.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
