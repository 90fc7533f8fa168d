using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Исключительная ситуация, связанная с невалидным (неккоректным) идентификатором юросодержащей структуры.
    /// </summary>
    [Serializable]
    public class InvalidEdxClientIdFormatException : WelterixException
    {
        /// <summary>
        /// Инициализирует экземпляр класса с указанием исключительной ситуации.
        /// </summary>
        /// <param name="message">
        /// Cообщение о внутренней ошибке API.
        /// </param>
        public InvalidEdxClientIdFormatException(string message) : base(message)
        {
        }

        /// <summary>
        /// Инициализирует экземпляр класса с указанием исключительной ситуации.
        /// </summary>
        /// <param name="info">
        /// Данные сериализованного объекта.
        /// </param>
        /// <param name="context">
        /// Контекст источника или назначения сериализованного потока, связанный с сериализованным объектом.
        /// </param>
        protected InvalidEdxClientIdFormatException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
