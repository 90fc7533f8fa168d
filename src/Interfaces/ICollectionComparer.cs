using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Interfaces
{
    /// <summary>
    /// Сравнивает две коллекции
    /// </summary>
    /// <typeparam name="T">Тип сравниваемого объекта</typeparam>
    public interface ICollectionComparer<T>
    {
        /// <summary>
        /// Сравнить две коллекции
        /// </summary>
        /// <param name="leftSource">Первая коллекция</param>
        /// <param name="rightSource">Вторая коллекция</param>
        /// <returns>Результат сравнения</returns>
        ICollectionComparsionResult<T> Compare(IEnumerable<T> leftSource, IEnumerable<T> rightSource);
    }
}
