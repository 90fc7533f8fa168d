using System;

namespace RalleTro.WELTERIX.Common.Validation
{
    public class RuleBasedProcessorOR<TContext, TError> : RuleBasedProcessor<TContext, TError>
        where TError : Exception
    {
    }
}
