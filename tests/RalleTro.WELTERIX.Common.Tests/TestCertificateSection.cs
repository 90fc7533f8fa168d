using RalleTro.WELTERIX.Common.Configuration;

namespace RalleTro.WELTERIX.Common.Tests
{
    /// <summary>
    /// A caller's own section built on CommonCertificateConfigurationSection.
    /// </summary>
    public class TestCertificateSection : CommonCertificateConfigurationSection
    {
        public override string DefaultSectionName
        {
            get { return "Tests.Certificate"; }
        }
    }
}
