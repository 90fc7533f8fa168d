using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Настройки правил проверки сертификатов
    /// </summary>
    public interface ICertificateValidationRulesSettings
    {
        /// <summary>
        /// Возвращает True, если проверка ФЛ63 выключена
        /// </summary>
        bool FL63ValidationDisabled { get; }

        /// <summary>
        /// Список префиксов регламентов, для которых выключена проверка ФЛ 63
        /// </summary>
        IEnumerable<string> GetFL63ValidationDisableReglaments();
    }
}
