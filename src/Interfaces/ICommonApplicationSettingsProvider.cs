namespace RalleTro.WELTERIX.Common.Interfaces
{
    /// <summary>
    /// Поставщик параметров приложения
    /// </summary>
    public interface ICommonApplicationSettingsProvider
    {
        /// <summary>
        /// Возвращает параметр по ключу, приведенный к типу T, или значение по умолчанию
        /// </summary>
        T GetSettingByKey<T>(string settingKey, T defaultValue = default(T));
    }
}
