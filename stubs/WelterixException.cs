// Stand-in for the maker's Jalmevo.Shared assembly, which can't be had: the base exception with
// the constructors its subclasses call.
using System;
using System.Runtime.Serialization;

namespace Jalmevo.Shared.Exceptions
{
    /// <summary>
    /// Базовое исключение WELTERIX
    /// </summary>
    [Serializable]
    public class WelterixException : Exception
    {
        /// <summary>
        /// Создает экземпляр исключения
        /// </summary>
        public WelterixException()
        {
        }

        /// <summary>
        /// Создает экземпляр исключения с сообщением
        /// </summary>
        public WelterixException(string message) : base(message)
        {
        }

        /// <summary>
        /// Создает экземпляр исключения с сообщением и внутренним исключением
        /// </summary>
        public WelterixException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Восстанавливает исключение из сериализованных данных
        /// </summary>
        protected WelterixException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
