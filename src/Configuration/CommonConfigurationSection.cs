using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Базовая секция конфигурации с именем секции по умолчанию
    /// </summary>
    public abstract class CommonConfigurationSection : ConfigurationSection
    {
        /// <summary>
        /// Имя секции по умолчанию
        /// </summary>
        public abstract string DefaultSectionName { get; }
    }
}
