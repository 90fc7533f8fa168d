/*
 * Prints the certificate validation flags and the filer mode from the application's configuration,
 * then compares two dictionaries with CollectionComparer. Settings are read in one of two ways:
 * through the shared CertificateValidationRulesSettingsAppConfig.Instance, or through a
 * DefaultApplicationSettings built over a new CommonApplicationSettingsProvider. The comparison
 * passes two ByKey comparers. The first matches entries by Key and the second by Value, and the
 * four result lists are printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.Configuration;

namespace Example
{
    /// <summary>
    /// Reads the certificate rules and the filer mode from App.config, and compares two lists.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// In key mode, entries are equal when their Keys match. In content mode, they are equal
        /// when their Values match. GetHashCode follows the same choice, so content mode needs
        /// non-null Values.
        /// </summary>
        private class ByKey : IEqualityComparer<KeyValuePair<int, string>>
        {
            private readonly bool _byContent;

            public ByKey(bool byContent)
            {
                _byContent = byContent;
            }

            public bool Equals(KeyValuePair<int, string> x, KeyValuePair<int, string> y)
            {
                return _byContent ? x.Value == y.Value : x.Key == y.Key;
            }

            public int GetHashCode(KeyValuePair<int, string> item)
            {
                return _byContent ? item.Value.GetHashCode() : item.Key;
            }
        }

        public static void Main()
        {
            var rules = CertificateValidationRulesSettingsAppConfig.Instance;
            Console.WriteLine("Trust chain validation disabled: {0}", rules.TrustChainValidationDisabled);
            Console.WriteLine("Revocation list validation disabled: {0}", rules.RevocationListValidationDisabled);
            Console.WriteLine("FL63 check needed for Fns: {0}", rules.IsFL63CheckNeededForReglament("Fns"));
            Console.WriteLine("FL63 check needed for Pfr: {0}", rules.IsFL63CheckNeededForReglament("Pfr"));

            var settings = new DefaultApplicationSettings(new CommonApplicationSettingsProvider());
            Console.WriteLine("Filer mode on: {0}", settings.IsTaxcomFilerModeOn());

            var current = new Dictionary<int, string> { { 1, "one" }, { 2, "two (edited)" }, { 4, "four" } };
            var previous = new Dictionary<int, string> { { 1, "one" }, { 2, "two" }, { 3, "three" } };
            // The first comparer decides which entries match, and the second decides whether a
            // matched entry changed. Read the way the CollectionComparer tests check it, this
            // gives: New "four", Changed "two (edited)", Removed "three" and Not changed "one".
            var result = new CollectionComparer<KeyValuePair<int, string>>(new ByKey(false), new ByKey(true)).Compare(current, previous);
            Console.WriteLine("New: {0}", string.Join(", ", result.New.Select(i => i.Value)));
            Console.WriteLine("Changed: {0}", string.Join(", ", result.Changed.Select(i => i.Value)));
            Console.WriteLine("Removed: {0}", string.Join(", ", result.Removed.Select(i => i.Value)));
            Console.WriteLine("Not changed: {0}", string.Join(", ", result.NotChanged.Select(i => i.Value)));
        }
    }
}
