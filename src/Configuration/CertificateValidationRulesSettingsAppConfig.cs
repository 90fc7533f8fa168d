using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Настройки правил проверки сертификатов из конфигурации приложения
    /// </summary>
    public class CertificateValidationRulesSettingsAppConfig : ICertificateValidationRulesSettings
    {
        /// <summary>
        /// Экземпляр настроек
        /// </summary>
        public static readonly CertificateValidationRulesSettingsAppConfig Instance = new CertificateValidationRulesSettingsAppConfig();

        private CertificateValidationRulesSettings Section
        {
            get { return CertificateValidationRulesSettings.GetSection(); }
        }

        /// <summary>
        /// Возвращает True, если все проверки доверия выключены
        /// </summary>
        public bool AllTrustValidationDisabled
        {
            get { return Section.TrustValidationItem.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка цепочки сертификата выключена
        /// </summary>
        public bool TrustChainValidationDisabled
        {
            get { return Section.TrustValidationItem.TrustChainValidation.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка списка отозванных сертификатов выключена
        /// </summary>
        public bool RevocationListValidationDisabled
        {
            get { return Section.TrustValidationItem.RevocationListValidation.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка доступности списка отозванных сертификатов выключена
        /// </summary>
        public bool RevocationListAvailableValidation
        {
            get { return Section.TrustValidationItem.RevocationListAvailableValidation.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка ФЛ63 выключена
        /// </summary>
        public bool FL63ValidationDisabled
        {
            get { return Section.FL63ValidationItem.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка ИНН из сертификата выключена
        /// </summary>
        public bool InnMismatchValidationDisabled
        {
            get { return Section.InnMismatchValidationItem.Disabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка принадлежности сертификата другому абоненту выключена
        /// </summary>
        public bool CertificateBelongsToAnotherAbonentValidationDisabled
        {
            get { return Section.CertificateBelongsToAnotherAbonentValidationItem.Disabled; }
        }

        /// <summary>
        /// Список префиксов регламентов, для которых выключена проверка ФЛ 63
        /// </summary>
        public IEnumerable<string> GetFL63ValidationDisableReglaments()
        {
            return Section.FL63ValidationItem.SpecifiedReglamentRules
                .Cast<CertificateValidationRulesSettings.SpecifiedReglamentRuleItem>()
                .Where(r => r.Disabled)
                .Select(r => r.Prefix)
                .ToList();
        }
    }
}
