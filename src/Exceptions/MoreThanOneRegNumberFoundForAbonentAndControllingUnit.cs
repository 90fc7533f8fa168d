using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Представляет исключение при получении более одного предприятия для абонента и УфНС
    /// </summary>
    [Serializable]
    public class MoreThanOneRegNumberFoundForAbonentAndControllingUnit : WelterixException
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
        public MoreThanOneRegNumberFoundForAbonentAndControllingUnit() : base()
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        public MoreThanOneRegNumberFoundForAbonentAndControllingUnit(string message) : base(message)
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="message">Сообщение об ошибке</param>
        /// <param name="inner">Внутреннее исключение</param>
        public MoreThanOneRegNumberFoundForAbonentAndControllingUnit(string message, Exception inner) :
            base(message, inner)
        { }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        /// <param name="abonentId"></param>
        /// <param name="controllingUnitId"></param>
        public MoreThanOneRegNumberFoundForAbonentAndControllingUnit(Guid abonentId, Guid controllingUnitId)
        {
            // This constructor sets only the two ids and passes no message to the base. Callers
            // that need readable text should use a message overload instead.
            AbonentId = abonentId;
            // Both ids are plain settable properties and do not travel through the serialization
            // constructor below, so they are lost after a serialization round trip.
            ControllingUnitId = controllingUnitId;
        }

        /// <summary>
        /// Создает экземпляр класа
        /// </summary>
        protected MoreThanOneRegNumberFoundForAbonentAndControllingUnit(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
