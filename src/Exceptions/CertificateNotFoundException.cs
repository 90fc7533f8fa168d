using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    ///<summary>
    /// Exception should be thrown when certificate used in WELTERIX is not found in store
    ///</summary>
    public class CertificateNotFoundException : WelterixException
    {
        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        public CertificateNotFoundException() : this("Сертификат не найден.")
        { }

        /// <summary>
        /// Создает экземпляр исключения
        /// </summary>
        /// <param name="message">Доаолнительное сообщение</param>
        public CertificateNotFoundException(string message) : base(message)
        { }

        /// <summary>
        /// Создает экземпляр исключения
        /// </summary>
        /// <param name="message">Доаолнительное сообщение</param>
        /// <param name="innerException">внутреннее исключение</param>
        public CertificateNotFoundException(string message, Exception innerException) :
            base(message, innerException)
        { }

        /// <summary>
        /// Создает экземпляр исключения. 
        /// Служит для восстановления объекта исключения по переданному потоку.
        /// </summary>
        protected CertificateNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
