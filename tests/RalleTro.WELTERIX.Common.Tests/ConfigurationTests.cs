/*
 * Checks the configuration readers against the test App.config. The certificate flags are read
 * both through the CertificateValidationRulesSettingsAppConfig instance and through the static
 * CertificateValidationRulesSettings members. The tests also cover the FL63 decision per reglament
 * prefix, the validation modes with their defaults, and the indexers of the document type and
 * combination rule sections. The last test finds a section by its DefaultSectionName alone.
 */
using System;
using System.Collections.Generic;
using RalleTro.WELTERIX.Common.Configuration;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Reports FL63 as switched off as a whole and returns an empty prefix list. This checks
        /// that the overall switch decides by itself, with no help from the prefix list.
        /// </summary>
        private class FL63Off : ICertificateValidationRulesSettings
        {
            public bool FL63ValidationDisabled
            {
                get { return true; }
            }

            public IEnumerable<string> GetFL63ValidationDisableReglaments()
            {
                return new string[0];
            }
        }

        [Fact]
        public void CertificateRulesGiveTheConfiguredFlagsThroughBothSurfaces()
        {
            var rules = CertificateValidationRulesSettingsAppConfig.Instance;
            // Both surfaces must give the same values in the same order as the properties listed
            // below. RevocationListAvailableValidation is a Disabled flag despite its name.
            var expected = new[] { false, true, false, true, false, true, false };
            Assert.Equal(expected, new[]
            {
                rules.AllTrustValidationDisabled, rules.TrustChainValidationDisabled, rules.RevocationListValidationDisabled,
                rules.RevocationListAvailableValidation, rules.FL63ValidationDisabled, rules.InnMismatchValidationDisabled,
                rules.CertificateBelongsToAnotherAbonentValidationDisabled
            });
            Assert.Equal(expected, new[]
            {
                CertificateValidationRulesSettings.AllTrustValidationDisabled, CertificateValidationRulesSettings.TrustChainValidationDisabled,
                CertificateValidationRulesSettings.RevocationListValidationDisabled, CertificateValidationRulesSettings.RevocationListAvailableValidation,
                CertificateValidationRulesSettings.FL63ValidationDisabled, CertificateValidationRulesSettings.InnMismatchValidationDisabled,
                CertificateValidationRulesSettings.CertificateBelongsToAnotherAbonentValidationDisabled
            });
            // Only the disabled prefixes are returned, so the configured rules must leave exactly
            // one disabled.
            Assert.Equal(new[] { "Fns" }, rules.GetFL63ValidationDisableReglaments());
            Assert.Equal(new HashSet<string> { "Fns" }, CertificateValidationRulesSettings.GetFL63ValidationDisableReglaments());
        }

        [Fact]
        public void FL63CheckIsNeededUnlessSwitchedOffOrDisabledForThePrefix()
        {
            var rules = CertificateValidationRulesSettingsAppConfig.Instance;
            // "FNS" and "fns" are both matched against the configured "Fns", so prefix matching
            // ignores case. A prefix with no rule still needs the check.
            Assert.False(rules.IsFL63CheckNeededForReglament("FNS"));
            Assert.True(rules.IsFL63CheckNeededForReglament("Pfr"));
            Assert.True(rules.IsFL63CheckNeededForReglament("Other"));
            Assert.False(CertificateValidationRulesSettings.IsFL63CheckNeededForReglament("fns"));
            // When FL63ValidationDisabled is true, no reglament needs the check, even with an
            // empty prefix list.
            Assert.False(new FL63Off().IsFL63CheckNeededForReglament("Pfr"));
        }

        [Fact]
        public void ValidationModesAreReadRegardlessOfCaseAndDefaultWhenAbsent()
        {
            // GetSection with no argument reads the default section, whose mode values resolve to
            // NetCryptoApi.
            var trust = CertificateValidationRulesSettings.GetSection().TrustValidationItem;
            Assert.Equal(TrustChainValidationMode.NetCryptoApi, trust.TrustChainValidation.Mode);
            Assert.Equal(RevocationListValidationMode.NetCryptoApi, trust.RevocationListValidation.Mode);

            // This named section sets no modes, so TrustedRootCertificates and
            // BuiltInRevocationListCache are the defaults. Disabled also defaults to false.
            var defaults = CertificateValidationRulesSettings.GetSection("Tests.Certificate.ValidationRules.Defaults").TrustValidationItem;
            Assert.Equal(TrustChainValidationMode.TrustedRootCertificates, defaults.TrustChainValidation.Mode);
            Assert.Equal(RevocationListValidationMode.BuiltInRevocationListCache, defaults.RevocationListValidation.Mode);
            Assert.False(defaults.TrustChainValidation.Disabled);
        }

        [Fact]
        public void DocumentTypesAreFoundByName()
        {
            // Rules are indexed by name. An unknown name gives null rather than throwing, and
            // LimitDateCreationDocument may be missing, which reads as null.
            var rules = DocumentTypeValidationSection.GetSection().DocumentTypeRules;
            Assert.Equal(new DateTime(2030, 1, 31), rules["Knd1"].DisableAfter);
            Assert.Equal(new DateTime(2029, 12, 31), rules["Knd1"].LimitDateCreationDocument);
            Assert.Equal(new DateTime(2031, 6, 30), rules["Knd2"].DisableAfter);
            Assert.Null(rules["Knd2"].LimitDateCreationDocument);
            Assert.Null(rules["Unknown"]);
        }

        [Fact]
        public void CombinationRulesAreFoundByRuleIdAndByValue()
        {
            // The int indexer looks up one rule by its id and returns null when there is none. The
            // string indexer returns the values that go with a value: "a" gives its members, and
            // "G1" gives a list that includes itself. An unknown value gives an empty list, not
            // null.
            var rules = PackageChainFilterCombinationRulesSection.GetSection().CombinationRules;
            Assert.Equal("G1", rules[3].Value);
            Assert.Null(rules[99]);
            Assert.Equal(new[] { "m1", "m2" }, rules["a"]);
            Assert.Equal(new[] { "G1", "G2" }, rules["G1"]);
            Assert.Empty(rules["none"]);
        }

        [Fact]
        public void OwnSectionIsFoundByItsDefaultName()
        {
            // No section name is passed, so the lookup must rely on the section type's own
            // DefaultSectionName. The store fields are read as plain strings.
            var certificate = ConfigurationSectionUtility.GetSection<TestCertificateSection>().Certificate;
            Assert.Equal("01AB", certificate.SerialNumber);
            Assert.Equal("FFEE", certificate.Thumbprint);
            Assert.Equal("My", certificate.StoreName);
            Assert.Equal("CurrentUser", certificate.StoreLocation);
        }
    }
}
