using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Validation
{
    /// <summary>
    /// Проверка контекста по списку правил
    /// </summary>
    /// <typeparam name="TContext">Тип проверяемого контекста</typeparam>
    /// <typeparam name="TError">Тип ошибки</typeparam>
    public abstract class RuleBasedProcessor<TContext, TError>
    {
        private readonly IList<IProcessingRule<TContext, TError>> _rules = new List<IProcessingRule<TContext, TError>>();

        /// <summary>
        /// Правила проверки
        /// </summary>
        public IList<IProcessingRule<TContext, TError>> Rules
        {
            get { return _rules; }
        }

        /// <summary>
        /// Проверяет контекст по правилам
        /// </summary>
        public abstract IProcessingResult<TError> Process(TContext context);
    }
}
