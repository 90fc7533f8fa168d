using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Validation
{
    /// <summary>
    /// Результат проверки
    /// </summary>
    /// <typeparam name="T">Тип ошибки</typeparam>
    public interface IProcessingResult<T>
    {
        /// <summary>
        /// Возвращает True, если ошибок нет
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Ошибки проверки
        /// </summary>
        IEnumerable<T> Errors { get; }
    }
}
