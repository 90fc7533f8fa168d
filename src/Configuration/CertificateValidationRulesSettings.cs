using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Настройки правил проверки сертификатов
    /// </summary>
    public class CertificateValidationRulesSettings: ConfigurationSection
    {
        /// <summary>
        /// Составляет секцию конфигурации.
        /// </summary>
        /// <param name="sectionName">Имя секции.</param>
        /// <returns>Секция конфигурации.</returns>
        public static CertificateValidationRulesSettings GetSection(string sectionName)
        {
            // The cast returns null when the section is not declared, and the property getters
            // below would then throw a NullReferenceException.
            return (CertificateValidationRulesSettings)ConfigurationManager.GetSection(sectionName);
        }

        /// <summary>
        /// Составляет секцию конфигурации.
        /// </summary>
        /// <returns>Секция конфигурации.</returns>
        public static CertificateValidationRulesSettings GetSection()
        {
            return GetSection(DefaultSectionName);
        }

        /// <summary>
        /// Возвращает True, если проверка цепочки сертификата выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.TrustChainValidationDisabled instead")]
        public static bool TrustChainValidationDisabled
        {
            // The static members below only forward to
            // CertificateValidationRulesSettingsAppConfig.Instance. They do not read this section
            // instance.
            get { return CertificateValidationRulesSettingsAppConfig.Instance.TrustChainValidationDisabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка списка отозванных сертификатов выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.RevocationListValidationDisabled instead")]
        public static bool RevocationListValidationDisabled
        {
            get
            {
                return CertificateValidationRulesSettingsAppConfig.Instance.RevocationListValidationDisabled;
            }
        }

        /// <summary>
        /// Возвращает True, если проверка доступности списка отозванных сертификатов выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.RevocationListAvailableValidation instead")]
        public static bool RevocationListAvailableValidation
        {
            get
            {
                return CertificateValidationRulesSettingsAppConfig.Instance.RevocationListAvailableValidation;
            }
        }

        /// <summary>
        /// Возвращает True, если все проверки доверия выключены
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.AllTrustValidationDisabled instead")]
        public static bool AllTrustValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.AllTrustValidationDisabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка ФЛ63 выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.FL63ValidationDisabled instead")]
        public static bool FL63ValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.FL63ValidationDisabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка ИНН из сертификата выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.InnMismatchValidationDisabled instead")]
        public static bool InnMismatchValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.InnMismatchValidationDisabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка принадлежности сертификата другому абоненту выключена
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.CertificateBelongsToAnotherAbonentValidationDisabled instead")]
        public static bool CertificateBelongsToAnotherAbonentValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.CertificateBelongsToAnotherAbonentValidationDisabled; }
        }

        /// <summary>
        /// Возвращает True, если проверка ФЛ63 для указанного регламента не выключена
        /// </summary>
        /// <param name="reglamentName"></param>
        /// <returns></returns>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.IsFL63CheckNeededForReglament instead")]
        public static bool IsFL63CheckNeededForReglament(string reglamentName)
        {
            // The result depends on the prefix rules kept by the AppConfig instance. Check that
            // class for how reglamentName is matched against the prefixes.
            return CertificateValidationRulesSettingsAppConfig.Instance.IsFL63CheckNeededForReglament(reglamentName);
        }

        /// <summary>
        /// Список префиксов регламентов, для которых выключена проверка ФЛ 63 
        /// </summary>
        /// <returns></returns>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.GetFL63ValidationDisableReglaments instead")]
        public static ISet<string> GetFL63ValidationDisableReglaments()
        {
            // A new HashSet is built on every call, so changing the returned set does not affect
            // the settings.
            return new HashSet<string>(CertificateValidationRulesSettingsAppConfig.Instance.GetFL63ValidationDisableReglaments());
        }

        #region configuration properties
        /// <summary>
        /// правила проверки доверия
        /// </summary>
        [ConfigurationProperty("TrustValidation")]
        public TrustValidation TrustValidationItem
        {
            // If the element is absent from the config, the runtime returns a default element with
            // every property at its default value, not null.
            get { return (TrustValidation)base["TrustValidation"]; }
            set { base["TrustValidation"] = value; }
        }

        /// <summary>
        /// правила проверки ФЛ63 сертификата и ЭЦП
        /// </summary>
        [ConfigurationProperty("FL63Validation")]
        public FL63Validation FL63ValidationItem
        {
            get { return (FL63Validation)base["FL63Validation"]; }
            set { base["FL63Validation"] = value; }
        }

        /// <summary>
        /// правила проверки ИНН из сертификата
        /// </summary>
        [ConfigurationProperty("InnMismatchValidation")]
        public DisableConfigurationElement InnMismatchValidationItem
        {
            get { return (DisableConfigurationElement)base["InnMismatchValidation"]; }
            set { base["InnMismatchValidation"] = value; }
        }

        /// <summary>
        /// правила проверки принадлежности сертификата другому абоненту
        /// </summary>
        [ConfigurationProperty("CertificateBelongsToAnotherAbonentValidation")]
        public DisableConfigurationElement CertificateBelongsToAnotherAbonentValidationItem
        {
            get { return (DisableConfigurationElement)base["CertificateBelongsToAnotherAbonentValidation"]; }
            set { base["CertificateBelongsToAnotherAbonentValidation"] = value; }
        }
        #endregion

        /// <summary>
        /// Имя секции по умолчанию
        /// </summary>
        public static readonly string DefaultSectionName = "WELTERIX.Certificate.ValidationRules";

        #region sections definition
        /// <summary>
        /// Правила проверки списка отозванных сертификатов
        /// </summary>
        public class RevocationListValidation : DisableConfigurationElement
        {
            /// <summary>
            /// Режим проверки отозванности колертификата:
            /// <ul>
            ///     <li>через .NetCrypto API</li>
            ///     <li>через встроенный в ТТС кэш списка отозванных сертификатов</li>
            /// <ul>
            /// </summary>
            [ConfigurationProperty("mode", DefaultValue = RevocationListValidationMode.BuiltInRevocationListCache)]
            [TypeConverter(typeof(CaseInsensitiveEnumConfigConverter<RevocationListValidationMode>))]
            public RevocationListValidationMode Mode
            {
                // Mode defaults to BuiltInRevocationListCache when the attribute is missing.
                get { return (RevocationListValidationMode)base["mode"]; }
                set { base["mode"] = value; }
            }
        }

        /// <summary>
        /// Правила проверки цепочки сертификатов
        /// </summary>
        public class TrustChainValidation : DisableConfigurationElement
        {
            /// <summary>
            /// Режим проверки доверия цепочки сертификатов:
            /// <ul>
            ///     <li>через .NetCrypto API</li>
            ///     <li>через список доверенных центров</li>
            /// <ul>
            /// </summary>
            [ConfigurationProperty("mode", DefaultValue = TrustChainValidationMode.TrustedRootCertificates)]
            [TypeConverter(typeof(CaseInsensitiveEnumConfigConverter<TrustChainValidationMode>))]
            public TrustChainValidationMode Mode
            {
                // Mode defaults to TrustedRootCertificates when the attribute is missing.
                get { return (TrustChainValidationMode)base["mode"]; }
                set { base["mode"] = value; }
            }
        }

        /// <summary>
        /// Конвертирует перечисление из конфига
        /// </summary>
        public class CaseInsensitiveEnumConfigConverter<T> : ConfigurationConverterBase
        {
            /// <summary>
            /// Конвертирует перечисление из конфига
            /// </summary>
            public override object ConvertFrom(
                    System.ComponentModel.ITypeDescriptorContext ctx,
                    System.Globalization.CultureInfo ci,
                    object data)
            {
                // Enum.Parse ignores case here, so "builtinrevocationlistcache" also parses. An
                // unknown name, or a number outside the enum's range, is not rejected here in the
                // same way; an unknown name throws, which makes loading the config fail.
                return Enum.Parse(typeof(T), (string)data, true);
            }
        }

        /// <summary>
        /// Правила проверки доверия
        /// </summary>
        public class TrustValidation : DisableConfigurationElement
        {
            /// <summary>
            /// Правила проверки цепочки сертификатов
            /// </summary>
            [ConfigurationProperty("TrustChainValidation")]
            public TrustChainValidation TrustChainValidation
            {
                // This nested element carries its own disabled flag, separate from the flag on
                // TrustValidation itself. Both flags are read by code outside this class.
                get { return (TrustChainValidation)base["TrustChainValidation"]; }
                set { base["TrustChainValidation"] = value; }
            }

            /// <summary>
            /// Правила проверки списка отозванных сертификатов
            /// </summary>
            [ConfigurationProperty("RevocationListValidation")]
            public RevocationListValidation RevocationListValidation
            {
                get { return (RevocationListValidation)base["RevocationListValidation"]; }
                set { base["RevocationListValidation"] = value; }
            }

            /// <summary>
            /// Правила проверки доступности списка отозванных сертификатов
            /// </summary>
            [ConfigurationProperty("RevocationListAvailableValidation")]
            public DisableConfigurationElement RevocationListAvailableValidation
            {
                get { return (DisableConfigurationElement)base["RevocationListAvailableValidation"]; }
                set { base["RevocationListAvailableValidation"] = value; }
            }
        }

        /// <summary>
        /// Правила проверки ФЛ63 сертификата и ЭЦП
        /// </summary>
        public class FL63Validation : DisableConfigurationElement
        {
            /// <summary>
            /// Регламенты, для которых проверка вяолняется всегда
            /// </summary>
            [ConfigurationProperty("SpecifiedReglamentRules")]
            [ConfigurationCollection(typeof(SpecifiedReglamentRules), AddItemName = "Reglament", CollectionType = ConfigurationElementCollectionType.BasicMap)]
            public SpecifiedReglamentRules SpecifiedReglamentRules
            {
                // The keys are regulation prefixes, so each prefix may be listed only once.
                get { return (SpecifiedReglamentRules)base["SpecifiedReglamentRules"]; }
                set { base["SpecifiedReglamentRules"] = value; }
            }
        }

        /// <summary>
        /// Элемент конфигурации секции, отключающей правило
        /// </summary>
        public class DisableConfigurationElement: ConfigurationElement
        {
            /// <summary>
            /// Возвращает True, если соотвествующая проверка выключена
            /// </summary>
            [ConfigurationProperty("disabled")]
            public bool Disabled
            {
                // There is no DefaultValue, so a missing attribute reads as false and the check
                // stays enabled.
                get { return (bool)base["disabled"]; }
                set { base["disabled"] = value; }
            }
        }

        /// <summary>
        /// Элемент перечня регламентов
        /// </summary>
        public class SpecifiedReglamentRules : ConfigurationElementCollection
        {
            /// <summary>
            /// Создает ConfigurationElement.
            /// </summary>
            /// <returns>Экземпляр ConfigurationElement.</returns>
            protected override ConfigurationElement CreateNewElement()
            {
                return new SpecifiedReglamentRuleItem();
            }

            /// <summary>
            /// Получает элемент коллекции по его префиксу (ID).
            /// </summary>
            /// <param name="element">Префикс из запроса.</param>
            /// <returns>Проверяемый элемент коллекции.</returns>
            protected override object GetElementKey(ConfigurationElement element)
            {
                // Prefix is the collection key; a prefix repeated in the config fails on load.
                return ((SpecifiedReglamentRuleItem)element).Prefix;
            }

            /// <summary>
            /// Получает регламент из коллекции
            /// </summary>            
            /// <param name="index">Индекс регламента</param>
            /// <returns>Регламент из коллекции</returns>
            public new SpecifiedReglamentRuleItem this[int index]
            {
                get
                {
                    // BaseGet(int) throws for an index outside the collection.
                    return BaseGet(index) as SpecifiedReglamentRuleItem;
                }
            }

            /// <summary>
            /// Получает регламент из коллекции
            /// </summary>            
            /// <param name="key">Префикс регламента</param>
            /// <returns>Регламент из коллекции</returns>
            public new SpecifiedReglamentRuleItem this[string key]
            {
                get
                {
                    // An unknown prefix returns null. This lookup needs an exact key and does not
                    // match by prefix.
                    return BaseGet(key) as SpecifiedReglamentRuleItem;
                }
            }
        }

        /// <summary>
        /// Регламент для которого выполняется проверка ФЛ63 ЭП
        /// </summary>
        public class SpecifiedReglamentRuleItem : ConfigurationElement
        {
            /// <summary>
            /// Префикс регламента. Используется как идентификатор записи.   
            /// </summary>
            [ConfigurationProperty("prefix", IsKey = true, IsRequired = true)]
            public string Prefix
            {
                get
                {
                    return (string)base["prefix"];
                }
                set
                {
                    base["prefix"] = value;
                }
            }

            /// <summary>
            /// Отключение проверки 
            /// </summary>
            [ConfigurationProperty("disabled", IsKey = true, IsRequired = true)]
            public bool Disabled
            {
                get
                {
                    // The attribute is required, so each Reglament entry must state disabled
                    // explicitly.
                    return (bool)base["disabled"];
                }
                set
                {
                    base["disabled"] = value;
                }
            }
        }
        #endregion
    }
}
