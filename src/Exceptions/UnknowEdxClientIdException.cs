using System;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Исключение, выбрасываемое при попытке входа в ТТС по сертификату с неизвестным EdxClientId
    /// </summary>
    [Serializable]
    public class UnknowEdxClientIdException : AbonentAuthenticationFailedException 
    {
        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        public UnknowEdxClientIdException() : base(AuthenticationFailReason.UnknowEdxClientId)
        { }
        
        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        /// <param name="message"></param>
        public UnknowEdxClientIdException(string message) : base(message, AuthenticationFailReason.UnknowEdxClientId)
        { }

        /// <summary>
        /// Создает экземпяр исключения 
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public UnknowEdxClientIdException(string message, Exception inner) : base(message, AuthenticationFailReason.UnknowEdxClientId, inner)
        { }
    }
}
