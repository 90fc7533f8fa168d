using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Interfaces
{
    /// <summary>
    /// Результат сравнения двух коллекций
    /// </summary>
    /// <typeparam name="T">Тип элементов результата</typeparam>
    public interface ICollectionComparsionResult<T>
    {
        /// <summary>
        /// Новые элементы
        /// </summary>
        IList<T> New { get; }

        /// <summary>
        /// Измененные элементы
        /// </summary>
        IList<T> Changed { get; }

        /// <summary>
        /// Удаленные элементы
        /// </summary>
        IList<T> Removed { get; }

        /// <summary>
        /// Неизмененные элементы
        /// </summary>
        IList<T> NotChanged { get; }
    }
}
