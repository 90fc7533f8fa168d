/*
 * Defines the exceptions for an abonent who fails authentication or lacks access.
 * AbonentAuthenticationFailedException carries a FailReason and optional certificate data. Its
 * subclasses for a bad method, a bad login and password, an untrusted chain and an inactive
 * certificate pass a fixed reason through the base constructors that take one.
 * AbonentNotAuthenticatedException and AbonentNotAuthorizedException derive straight from
 * WelterixException and carry no reason.
 */
using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Общая причина неудачной авторизации
    /// </summary>
    [Serializable()]
    public class AbonentAuthenticationFailedException : WelterixException
    {
        /// <summary>
        /// Leaves FailReason at the enum's default value, not Generic.
        /// </summary>
        public AbonentAuthenticationFailedException()
        {
        }

        /// <summary>
        /// Chains to the reason constructor so that a message-only failure is tagged Generic;
        /// AbonentBlockedException(string) also reaches this path.
        /// </summary>
        public AbonentAuthenticationFailedException(string message) : this(message, AuthenticationFailReason.Generic)
        {
        }

        /// <summary>
        /// Sets only the reason, so the message stays at the base default.
        /// </summary>
        public AbonentAuthenticationFailedException(AuthenticationFailReason reason)
        {
            FailReason = reason;
        }

        public AbonentAuthenticationFailedException(string message, AuthenticationFailReason reason)
            : base(message)
        {
            FailReason = reason;
        }

        /// <summary>
        /// Uses the same Generic default as the message-only constructor and keeps the inner
        /// exception.
        /// </summary>
        public AbonentAuthenticationFailedException(string message, Exception inner) : this(message, AuthenticationFailReason.Generic, inner)
        {
        }

        public AbonentAuthenticationFailedException(string message, AuthenticationFailReason reason, Exception inner)
            : base(message, inner)
        {
            FailReason = reason;
        }

        protected AbonentAuthenticationFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Settable after construction, so subclasses such as IssuerForbiddenException, or callers,
        /// can overwrite the reason the constructors chose.
        /// </summary>
        public AuthenticationFailReason FailReason { get; set; }

        /// <summary>
        /// No constructor fills this; a caller sets it after creating the exception.
        /// </summary>
        public string CertificateData { get; set; }
    }

    /// <summary>
    /// Abonent is blocked
    /// </summary>
    [Serializable()]
    public class AbonentBlockedException : AbonentAuthenticationFailedException
    {
        public AbonentBlockedException()
            : base()
        {
        }

        /// <summary>
        /// Goes through the message-only base constructor, so FailReason becomes Generic; the
        /// blocking cause belongs in Reason.
        /// </summary>
        public AbonentBlockedException(string message)
            : base(message)
        {
        }

        public AbonentBlockedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected AbonentBlockedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Free-text blocking cause, set by the caller and kept apart from FailReason.
        /// </summary>
        public string Reason { get; set; }
    }

    /// <summary>
    /// Abonent is not authenticated
    /// </summary>
    [Serializable()]
    public class AbonentNotAuthenticatedException : WelterixException
    {
        public AbonentNotAuthenticatedException()
            : base()
        {
        }

        public AbonentNotAuthenticatedException(string message)
            : base(message)
        {
        }

        public AbonentNotAuthenticatedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected AbonentNotAuthenticatedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Text meant for the abonent, kept apart from the exception message; only settable after
        /// construction.
        /// </summary>
        public string MessageForAbonent { get; set; }
    }

    /// <summary>
    /// Abonent has no access to the functionality
    /// </summary>
    [Serializable()]
    public class AbonentNotAuthorizedException : WelterixException
    {
        public AbonentNotAuthorizedException()
            : base()
        {
        }

        /// <summary>
        /// Builds a Russian message that names the abonent Id as lacking access to this
        /// functionality, then chains to the message constructor.
        /// </summary>
        public AbonentNotAuthorizedException(Guid abonentId)
            : this(string.Format("Абонент '{0}' не имеет доступа к данной функциональности", abonentId))
        {
        }

        public AbonentNotAuthorizedException(string message)
            : base(message)
        {
        }

        public AbonentNotAuthorizedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected AbonentNotAuthorizedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Bad auth method
    /// </summary>
    [Serializable()]
    public class BadAbonentAuthenticationMethodException : AbonentAuthenticationFailedException
    {
        /// <summary>
        /// As in the base class, the parameterless constructor here and in the following subclasses
        /// leaves FailReason at the enum default; only the message constructors fix the reason.
        /// </summary>
        public BadAbonentAuthenticationMethodException()
            : base()
        {
        }

        /// <summary>
        /// Tags the failure BadMethod through the base reason constructor.
        /// </summary>
        public BadAbonentAuthenticationMethodException(string message)
            : base(message, AuthenticationFailReason.BadMethod)
        {
        }

        public BadAbonentAuthenticationMethodException(string message, Exception inner)
            : base(message, AuthenticationFailReason.BadMethod, inner)
        {
        }
    }

    /// <summary>
    /// Bad login and password
    /// </summary>
    [Serializable()]
    public class BadLoginPasswordException : AbonentAuthenticationFailedException
    {
        public BadLoginPasswordException()
            : base()
        {
        }

        /// <summary>
        /// Tags the failure BadLoginPassword; the inner-exception form below does the same.
        /// </summary>
        public BadLoginPasswordException(string message)
            : base(message, AuthenticationFailReason.BadLoginPassword)
        {
        }

        public BadLoginPasswordException(string message, Exception inner)
            : base(message, AuthenticationFailReason.BadLoginPassword, inner)
        {
        }
    }
    /// <summary>
    /// Cert chain not trusted
    /// </summary>
    [Serializable()]
    public class CertificateChainNotTrustException : AbonentAuthenticationFailedException
    {
        public CertificateChainNotTrustException()
            : base()
        {
        }

        /// <summary>
        /// Tags the failure NotTrustedCertificate.
        /// </summary>
        public CertificateChainNotTrustException(string message)
            : base(message, AuthenticationFailReason.NotTrustedCertificate)
        {
        }

        public CertificateChainNotTrustException(string message, Exception inner)
            : base(message, AuthenticationFailReason.NotTrustedCertificate, inner)
        {
        }
    }

    /// <summary>
    /// Follows the same pattern as the classes above: the message constructors tag the failure
    /// NotActiveCertificate.
    /// </summary>
    [Serializable()]
    public class CertificateDateEndOrNotbeginException : AbonentAuthenticationFailedException
    {
        public CertificateDateEndOrNotbeginException()
            : base()
        {
        }

        public CertificateDateEndOrNotbeginException(string message)
            : base(message, AuthenticationFailReason.NotActiveCertificate)
        {
        }

        public CertificateDateEndOrNotbeginException(string message, Exception inner)
            : base(message, AuthenticationFailReason.NotActiveCertificate, inner)
        {
        }
    }
}
