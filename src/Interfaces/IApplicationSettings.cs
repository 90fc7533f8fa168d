using System;

namespace RalleTro.WELTERIX.Common.Interfaces
{
    /// <summary>
    /// Режимы работы приложения
    /// </summary>
    public interface IApplicationSettings
    {
        /// <summary>
        /// Возвращает True, если включен режим Filer
        /// </summary>
        Boolean IsTaxcomFilerModeOn();

        /// <summary>
        /// Возвращает True, если включен режим свободной регистрации
        /// </summary>
        Boolean IsFreeRegistrationModeOn();
    }
}
