/*
 * Describes subscriber entries in a configuration section. Each AbonentElement holds optional
 * login, INN and KPP attributes, stored and read through the base class indexer.
 * AbonentElementsCollection creates these elements as the configuration system parses child
 * entries. It then keys each element so entries can be looked up and duplicates detected.
 */
using System;
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public class AbonentElement : ConfigurationElement
    {
        /// <summary>
        /// Логин
        /// </summary>
        [System.Configuration.ConfigurationProperty("login", IsRequired = false)]
        public string Login
        {
            get { return (string)this["login"]; }
            set { this["login"] = value; }
        }

        /// <summary>
        /// ИНН
        /// </summary>
        [System.Configuration.ConfigurationProperty("inn", IsRequired = false)]
        public string Inn
        {
            get { return (string)this["inn"]; }
            set { this["inn"] = value; }
        }

        /// <summary>
        /// КПП
        /// </summary>
        [System.Configuration.ConfigurationProperty("kpp", IsRequired = false)]
        public string Kpp
        {
            get { return (string)this["kpp"]; }
            set { this["kpp"] = value; }
        }
    }

    public class AbonentElementsCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            // The configuration system calls this for each child entry and fills the returned
            // element from that entry's attributes.
            return new AbonentElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The cast assumes every element in this collection came from CreateNewElement. Tuple
            // equality compares the three strings by value.
            AbonentElement abonentElement = (AbonentElement)element;
            // Key is the triple of login, INN and KPP, so only entries with all three equal count
            // as duplicates.
            return Tuple.Create(abonentElement.Login, abonentElement.Inn, abonentElement.Kpp);
        }
    }
}
