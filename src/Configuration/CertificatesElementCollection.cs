using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    ///<summary>
    /// Конфигурация сертификата, с которым работает WELTERIX в конкретной среде
    ///</summary>
    public class CertificatesElementCollection : ConfigurationElementCollection
    {
        ///<summary>
        ///Добавляет в коллекцию конфигурационную секцию, описывающую сертификат
        ///</summary>
        ///<returns></returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new CertificateElement();
        }

        ///<summary>
        /// Возвращает хэшкод для сертификата
        ///</summary>
        ///<param name="element"></param>
        ///<returns></returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key is the hash of the two strings joined together. Different pairs that join to
            // the same text, or that collide in hash, are treated as duplicates.
            var el = (CertificateElement)element;
            // String.GetHashCode is not stable across runtimes or processes, so this key must
            // never be persisted or compared between processes.
            return (el.SerialNumber + el.Thumbprint).GetHashCode();
        }
    }
}
