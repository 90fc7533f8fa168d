/*
 * Applies every rule, and fails only when all of them return errors; it then reports the errors of
 * every rule together.
 */
using System;
using System.Linq;

namespace RalleTro.WELTERIX.Common.Validation
{
    public class RuleBasedProcessorOR<TContext, TError> : RuleBasedProcessor<TContext, TError>
        where TError : Exception
    {
        public override IProcessingResult<TError> Process(TContext context)
        {
            // ToList makes every rule run, even after one of them has passed.
            var errors =
                Rules
                    .Select(r => r.Apply(context))
                    .ToList();


            var result = new ProcessingResult<TError>();

            // A single rule that returns null or an empty set makes the result valid. With no
            // rules, All is true but there are no errors to add, so the result is still valid.
            if (errors.All(e => e != null && e.Any()))
            {
                foreach (var error in errors.SelectMany(e => e))
                {
                    result.AddError(error);
                }
            }


            return result;
        }
    }
}
