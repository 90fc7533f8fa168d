/*
 * Applies the rules in order and reports only the errors of the first rule that returns a
 * non-empty set.
 */
using System.Linq;

namespace RalleTro.WELTERIX.Common.Validation
{
    public class RuleBasedProcessorAND<TContext, TError> : RuleBasedProcessor<TContext, TError>
    {
        public override IProcessingResult<TError> Process(TContext context)
        {
            // FirstOrDefault stops the lazy Select, so later rules are never applied; if every
            // rule returns null or an empty set, errors is null and the result is valid.
            var errors =
                Rules
                    .Select(r => r.Apply(context))
                    .FirstOrDefault(e => e != null && e.Any());


            var result = new ProcessingResult<TError>();

            if (errors != null)
            {
                foreach (var error in errors)
                {
                    result.AddError(error);
                }
            }


            return result;
        }
    }
}
