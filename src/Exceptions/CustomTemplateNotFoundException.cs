using System;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Представляет исключение при отсутствии шаблона 
    /// </summary>
    public class CustomTemplateNotFoundException : WelterixException
    {
        /// <summary>
        /// Код шаблона
        /// </summary>
        public Guid EmailTemplateId { get; set; }

        /// <summary>
        /// Создает экземпляр класса
        /// </summary>
        /// <param name="emailTemplateId">Код шаблона</param>
        public CustomTemplateNotFoundException(Guid emailTemplateId)
        {
            // Only the template id is stored; the base exception is built with no message, so any
            // text shown comes from the base class default.
            EmailTemplateId = emailTemplateId;
        }
    }
}
