using System.ComponentModel;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Преобразование строковых значений параметров к типу
    /// </summary>
    public static class StringConvertationHelper
    {
        /// <summary>
        /// Преобразует строку к типу T; для null возвращает значение по умолчанию
        /// </summary>
        public static T Convert<T>(string value, T defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
        }
    }
}
