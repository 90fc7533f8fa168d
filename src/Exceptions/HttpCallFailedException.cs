using System;
using System.Net;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// HTTP call failure exception with status code
    /// </summary>
    public class HttpCallFailedException : AggregateException
    {
        /// <summary>
        /// Status code of HTTP call result
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        /// <summary>
        /// StatusCode stays 0 here, which is not a named HttpStatusCode value.
        /// </summary>
        public HttpCallFailedException()
        {
        }

        /// <summary>
        /// Derives from AggregateException, yet these constructors add no inner exceptions.
        /// </summary>
        public HttpCallFailedException(HttpStatusCode statusCode) : base()
        {
            StatusCode = statusCode;
        }

        public HttpCallFailedException(HttpStatusCode statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }
}
