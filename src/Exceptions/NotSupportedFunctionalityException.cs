using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Представляет исключения при попытке использования неподдерживаемой функциональности 
    /// </summary>
    public class NotSupportedFunctionalityException : WelterixException
    {
        /// <summary>
        /// Возбуждает исключение о неподдерживаемой функциональности
        /// </summary>
        public NotSupportedFunctionalityException() : this("Данная функциональность не поддерживается.")
        { }

        /// <summary>
        /// Конструирует welterix exception
        /// </summary>
        /// <param name="message">Текст исключения</param>
        public NotSupportedFunctionalityException(string message) : base(message)
        { }

        /// <summary>
        /// Конструирует welterix exception
        /// </summary>
        /// <param name="message">Текст исключения</param>
        /// <param name="inner">Внутреннее исключение</param>
        public NotSupportedFunctionalityException(string message, Exception inner) :
            base(message, inner)
        { }

        /// <summary>
        /// Восстанавливает объект исключения по переданному потоку 
        /// </summary>
        /// <param name="info">Информация о создаваемом объекте исключения</param>
        /// <param name="context">Контекст потока</param>
        protected NotSupportedFunctionalityException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
