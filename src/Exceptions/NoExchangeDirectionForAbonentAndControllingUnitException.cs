using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Представляет исключение при отсутствии пары "направление обмена (принимающая сторона)-предприятие" для абонента и УфНС
    /// </summary>
    [Serializable]
    public class NoExchangeDirectionForAbonentAndControllingUnitException : WelterixException
    {
        /// <summary>
        /// Код абонента
        /// </summary>
        public Guid AbonentId { get; set; }

        /// <summary>
        /// Код УфНС
        /// </summary>
        public Guid ControllingUnitId { get; set; }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        public NoExchangeDirectionForAbonentAndControllingUnitException() : base()
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        public NoExchangeDirectionForAbonentAndControllingUnitException(string message) : base(message)
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        /// <param name="inner">Внутреннее исключение</param>
        public NoExchangeDirectionForAbonentAndControllingUnitException(string message, Exception inner) :
            base(message, inner)
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="info">Информация о создаваемом объекте исключения</param>
        /// <param name="context">Контекст потока</param>
        protected NoExchangeDirectionForAbonentAndControllingUnitException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="abonentId"></param>
        /// <param name="controllingUnitId"></param>
        public NoExchangeDirectionForAbonentAndControllingUnitException(Guid abonentId, Guid controllingUnitId)
        {
            // The two ids are kept only as properties here and are not added to the message, so a
            // log that prints just the message will not show which abonent or unit failed.
            AbonentId = abonentId;
            // The serialization constructor does not restore these properties, so after
            // deserialization both are Guid.Empty.
            ControllingUnitId = controllingUnitId;
        }
    }
}
