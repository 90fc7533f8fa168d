using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Validation
{
    /// <summary>
    /// Правило проверки
    /// </summary>
    /// <typeparam name="TContext">Тип проверяемого контекста</typeparam>
    /// <typeparam name="TError">Тип ошибки</typeparam>
    public interface IProcessingRule<TContext, TError>
    {
        /// <summary>
        /// Применяет правило к контексту и возвращает ошибки (null или пусто, если их нет)
        /// </summary>
        IEnumerable<TError> Apply(TContext context);
    }
}
