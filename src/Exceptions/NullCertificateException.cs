using System;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    ///<summary>
    /// Exception should be thrown when certificate used in WELTERIX is null
    ///</summary>
    public class NullCertificateException : WelterixException
    {
        /// <summary>
        /// This overload passes no message, so the base default text applies.
        /// </summary>
        public NullCertificateException()
        { }

        public NullCertificateException(string message) : base(message)
        { }

        /// <summary>
        /// This overload keeps the original failure as the inner exception.
        /// </summary>
        public NullCertificateException(string message, Exception inner) : base(message,inner)
        { }
    }
}
