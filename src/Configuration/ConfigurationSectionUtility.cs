using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Вспомогательный класс для  работы с ConfigurationSection
    /// </summary>
    public static class ConfigurationSectionUtility
    {
        /// <summary>
        /// Получить секцию настроек по типу
        /// </summary>
        /// <typeparam name="T">Тип секции настроек</typeparam>
        /// <returns></returns>
        public static T GetSection<T>() where T : CommonConfigurationSection, new()
        {
            // A throwaway instance is built only to read its default section name, which is why
            // the type needs a parameterless constructor.
            return ConfigurationSectionUtility.GetSection<T>(new T().DefaultSectionName);
        }

        /// <summary>
        /// Получить секцию настроек по типу и имени
        /// </summary>
        /// <typeparam name="T">Тип секции настроек</typeparam>
        /// <returns></returns>
        public static T GetSection<T>(string sectionName) where T : ConfigurationSection
        {
            // Returns null both when no section has this name and when the section there is of
            // another type, so callers must check for null.
            return ConfigurationManager.GetSection(sectionName) as T;
        }
    }
}
