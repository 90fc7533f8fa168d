/*
 * Maps one certificate entry from the configuration file onto four string properties, each read
 * and written through the base ConfigurationElement indexer by its attribute name; the serial
 * number and thumbprint attributes must be present.
 */
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    ///<summary>
    /// Конфигурация сертификата, с которым работает WELTERIX в конкретной среде
    ///</summary>
    public class CertificateElement : ConfigurationElement
    {
        [ConfigurationProperty("sn", IsRequired = true)]
        public string SerialNumber
        {
            // The indexer key has to match the attribute name given in ConfigurationProperty
            // above, or the lookup fails.
            get { return (string)base["sn"]; }
            set { base["sn"] = value; }
        }

        [ConfigurationProperty("thumbprint", IsRequired = true)]
        public string Thumbprint
        {
            get { return (string)base["thumbprint"]; }
            set { base["thumbprint"] = value; }
        }

        /// <summary>
        /// Optional, so configuration that omits storename still loads.
        /// </summary>
        [ConfigurationProperty("storename", IsRequired = false)]
        public string StoreName
        {
            get { return (string)base["storename"]; }
            set { base["storename"] = value; }
        }

        [ConfigurationProperty("storelocation", IsRequired = false)]
        public string StoreLocation
        {
            get { return (string)base["storelocation"]; }
            set { base["storelocation"] = value; }
        }
    }
}
