using System;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Исключение, выбрасываемое при попытке входа в ТТС по отозванному сертификату
    /// </summary>
    [Serializable]
    public class CertificateRevokedException : AbonentAuthenticationFailedException 
    {
        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        public CertificateRevokedException()
        { }

        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        /// <param name="message"></param>
        public CertificateRevokedException(string message) : base(message, AuthenticationFailReason.RevokedCertificate)
        { }

        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public CertificateRevokedException(string message, Exception inner) : base(message, AuthenticationFailReason.RevokedCertificate, inner)
        { }
    }
}
