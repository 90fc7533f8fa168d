/*
 * Checks how the AND and OR rule processors turn the errors returned by each rule into one result.
 * FixedRule returns a preset error list whatever the context, so each case decides which rules
 * pass. Run adds the rules to the processor in order and processes a single context string.
 */
using System;
using System.Collections.Generic;
using RalleTro.WELTERIX.Common.Validation;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class ValidationTests
    {
        private class FixedRule : IProcessingRule<string, Exception>
        {
            private readonly Exception[] _errors;

            /// <summary>
            /// Passing a single null binds null to the params array itself, so FixedRule(null)
            /// returns null rather than an empty list.
            /// </summary>
            public FixedRule(params Exception[] errors)
            {
                _errors = errors;
            }

            public IEnumerable<Exception> Apply(string context)
            {
                return _errors;
            }
        }

        private static readonly Exception First = new Exception("first");
        private static readonly Exception Second = new Exception("second");
        private static readonly Exception Third = new Exception("third");

        private static IProcessingResult<Exception> Run(RuleBasedProcessor<string, Exception> processor, params FixedRule[] rules)
        {
            foreach (var rule in rules)
            {
                processor.Rules.Add(rule);
            }
            return processor.Process("context");
        }

        [Fact]
        public void AndIsValidOnlyWhenEveryRulePassesAndKeepsTheFirstFailure()
        {
            // Both an empty error list and a null list count as passing.
            Assert.True(Run(new RuleBasedProcessorAND<string, Exception>(), new FixedRule(), new FixedRule(null)).IsValid);

            var result = Run(new RuleBasedProcessorAND<string, Exception>(), new FixedRule(), new FixedRule(First, Second), new FixedRule(Third));
            Assert.False(result.IsValid);
            // Only the errors of the first failing rule are kept, so Third from the later rule is
            // absent.
            Assert.Equal(new[] { First, Second }, result.Errors);
        }

        [Fact]
        public void OrIsValidWhenAnyRulePassesAndOtherwiseKeepsEveryError()
        {
            Assert.True(Run(new RuleBasedProcessorOR<string, Exception>(), new FixedRule(First), new FixedRule(), new FixedRule(Second)).IsValid);
            // A rule that returns null counts as a pass, so OR is valid even though the other rule
            // fails.
            Assert.True(Run(new RuleBasedProcessorOR<string, Exception>(), new FixedRule(First), new FixedRule(null)).IsValid);

            var result = Run(new RuleBasedProcessorOR<string, Exception>(), new FixedRule(First), new FixedRule(Second, Third));
            Assert.False(result.IsValid);
            // When every rule fails, the errors are collected in rule order.
            Assert.Equal(new[] { First, Second, Third }, result.Errors);
        }
    }
}
