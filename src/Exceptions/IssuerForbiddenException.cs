/*
 * An authentication failure whose FailReason is always RevokedCertificate, because every
 * constructor, including the serialization one, overwrites the reason after the base constructor
 * has run.
 */
using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Certificate Issuer is revoked
    /// </summary>
    [Serializable()]
    public class IssuerForbiddenException : AbonentAuthenticationFailedException
    {
        public IssuerForbiddenException()
            : base()
        {
            FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        public IssuerForbiddenException(string message)
            : base(message)
        {
            // Runs after the base chain, so it replaces the Generic reason that the base
            // message-only constructor set.
            FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        public IssuerForbiddenException(string message, Exception inner)
            : base(message, inner)
        {
            FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        protected IssuerForbiddenException(SerializationInfo info, StreamingContext context) : base (info, context)
        {
            FailReason = AuthenticationFailReason.RevokedCertificate;
        }
    }
}
