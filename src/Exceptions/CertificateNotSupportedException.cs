using System;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// This certificate type is not supported at this moment
    /// </summary>
    [Serializable()]
    public class CertificateNotSupportedException : AbonentAuthenticationFailedException
    {
        /// <summary>
        /// Only the message constructor sets UnsupportedCertificateType; this one leaves FailReason
        /// at its default.
        /// </summary>
        public CertificateNotSupportedException()
            : base()
        {
        }

        public CertificateNotSupportedException(string message)
            : base(message, AuthenticationFailReason.UnsupportedCertificateType)
        {
        }
    }
}
