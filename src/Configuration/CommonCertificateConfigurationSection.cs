/*
 * Base for configuration sections that must contain a certificate child element. Because the
 * element is required, the configuration system reports an error when it is absent.
 */
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public abstract class CommonCertificateConfigurationSection : CommonConfigurationSection
    {

        /// <summary>
        /// Настройки используемого сертификата
        /// </summary>
        [ConfigurationProperty("certificate", IsRequired = true)]
        public CertificateElement Certificate
        {
            get { return (CertificateElement)this["certificate"]; }
            set { this["certificate"] = value; }
        }
    }
}
