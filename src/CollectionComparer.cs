using System;
using System.Collections.Generic;
using System.Linq;
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{

    /// <summary>
    /// Реализация по умолчанию класса сранивающего признак
    /// </summary>
    /// <typeparam name="T">Тип сравниваемого объекта</typeparam>
    public class CollectionComparer<T> : ICollectionComparer<T>
    {
        /// <summary>
        /// Компаратор для объектов на основании их содержимого
        /// </summary>
        protected IEqualityComparer<T> ContentComparer { get; set; }
        /// <summary>
        /// Компаратор для объектов на основании их идентификаторов
        /// </summary>
        protected IEqualityComparer<T> IdComparer { get; set; }

        /// <summary>
        /// инициализирует новый экземпляр класса CollectionComparer
        /// </summary>
        /// <param name="idComparer">Компаратор осномвании идентификаторов</param>
        /// <param name="contentComparer">Компаратор на основании содержимого</param>
        public CollectionComparer(IEqualityComparer<T> idComparer, IEqualityComparer<T> contentComparer)
        {
            // Both comparers are required because ids decide matching and content decides changed
            // versus unchanged.
            if (idComparer == null)
            {
                throw new ArgumentNullException("idComparer");
            }
            if (contentComparer == null)
            {
                throw new ArgumentNullException("contentComparer");
            }
            ContentComparer = contentComparer;
            IdComparer = idComparer;
        }

        /// <summary>
        /// Сравнитть две коллекции
        /// </summary>
        /// <param name="leftSource">Первая коллекция</param>
        /// <param name="rightSource">Вторая коллекция</param>
        /// <returns>Результат сравнения</returns>
        public ICollectionComparsionResult<T> Compare(IEnumerable<T> leftSource, IEnumerable<T> rightSource)
        {
            if (leftSource == null)
            {
                throw new ArgumentNullException("leftSource");
            }
            if (rightSource == null)
            {
                throw new ArgumentNullException("rightSource");
            }
            // выделить новые
            var leftList = new List<T>(leftSource);
            // With empty right input every left item becomes new; with empty left input every
            // right item becomes removed and nothing is changed.
            var rightList = new List<T>(rightSource);

            // Lists are copied once so each set operation reads a fixed snapshot. Except returns
            // distinct items, so duplicate ids in the left source appear once among new items.
            var newItems = leftList.Except(rightList, IdComparer).ToList();
            // выделить удаленные
            var removedItems = rightList.Except(leftList, IdComparer).ToList();
            // выделить изменившиеся и неизменившиеся
            // перассоциация объектов
            var intersectedRight = rightList.Intersect(leftList, IdComparer).ToList();
            // Intersect yields items from its first argument, so this keeps the left (current)
            // version of each matched item; the right version is kept only for the content
            // comparison.
            var intersectedLeft = leftList.Intersect(rightList, IdComparer).ToList();
            
            // выделить измененные
            var changedItems = intersectedLeft.Except(intersectedRight, ContentComparer).ToList();
            // выделить не измененные
            var notChanged = intersectedLeft.Intersect(intersectedRight, ContentComparer).ToList();

            // вернуть результат
            return new CollectionComparsionResult<T>(newItems, changedItems, removedItems, notChanged);
        }
    }

    /// <summary>
    /// Реализация по умолчанию интерфейса ICollectionComparsionResult
    /// </summary>
    /// <typeparam name="T">Тип элементов результата</typeparam>
    internal class CollectionComparsionResult<T> : ICollectionComparsionResult<T>
    {
        #region ctors

        /// <summary>
        /// Each sequence is materialized so callers can enumerate the result many times without
        /// rerunning the set operations.
        /// </summary>
        public CollectionComparsionResult(IEnumerable<T> newItems, IEnumerable<T> changedItems, IEnumerable<T> removedItems, IEnumerable<T> notChangedItems)
        {
            // преобразовать перечисления к спискам
            // защита от многократных переборов
            New = newItems.ToList();
            Changed = changedItems.ToList();
            Removed = removedItems.ToList();
            NotChanged = notChangedItems.ToList();
        }

        #endregion

        #region ICollectionComparsionResult<T> Members

        public IList<T> New { get; private set; }

        public IList<T> Changed { get; private set; }

        public IList<T> Removed { get; private set; }

        public IList<T> NotChanged { get; private set; }

        #endregion
    }
}
