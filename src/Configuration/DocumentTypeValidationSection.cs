using System;
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Секция конфигурации для шаблонов проверяемых документов WELTERIX
    /// </summary>
    public class DocumentTypeValidationSection : ConfigurationSection
    {
        /// <summary>
        /// Получает секцию конфигурации с именем sectionName.
        /// </summary>
        /// <param name="sectionName">Имя секции.</param>
        /// <returns>Секция конфигурации.</returns>
        public static DocumentTypeValidationSection GetSection(string sectionName)
        {
            // The cast returns null when the section is missing and throws InvalidCastException
            // when the name points at a section of another type.
            return (DocumentTypeValidationSection)ConfigurationManager.GetSection(sectionName);
        }

        /// <summary>
        /// Получает секцию конфигурации.
        /// </summary>
        /// <returns>Секция конфигурации.</returns>
        public static DocumentTypeValidationSection GetSection()
        {
            // DefaultSectionName is a static field declared further down the class. It is read
            // only when this method runs, so its place in the file has no effect.
            return GetSection(DefaultSectionName);
        }

        /// <summary>
        /// Секция проводных правил
        /// </summary>
        [ConfigurationProperty("ValidationRules")]
        [ConfigurationCollection(typeof(SpecifiedDicumentTypeRules), AddItemName = "DocumentType", CollectionType = ConfigurationElementCollectionType.BasicMap)]
        public SpecifiedDicumentTypeRules DocumentTypeRules
        {
            get
            {
                // The property is exposed as DocumentTypeRules, but it is stored and read under
                // the config name "ValidationRules". The XML element has to use that name.
                return (SpecifiedDicumentTypeRules)base["ValidationRules"];
            }
            set
            {
                base["ValidationRules"] = value;
            }
        }



        /// <summary>
        /// Имя секции по умолчанию
        /// </summary>
        public static readonly string DefaultSectionName = "WELTERIX.DocumentTypes";

        /// <summary>
        /// Элемент перечня проводных правил
        /// </summary>
        public class SpecifiedDicumentTypeRules : ConfigurationElementCollection
        {
            /// <summary>
            /// Создает ConfigurationElement.
            /// </summary>
            /// <returns>Экземпляр ConfigurationElement.</returns>
            protected override ConfigurationElement CreateNewElement()
            {
                return new SpecifiedDocumentTypeRuleItem();
            }

            /// <summary>
            /// Получает элемент коллекции по его имени.
            /// </summary>
            /// <param name="element">Элемент коллекции.</param>
            /// <returns>Проверяемый элемент коллекции.</returns>
            protected override object GetElementKey(ConfigurationElement element)
            {
                // Name alone is the collection key, so each document type may appear only once in
                // the list.
                return ((SpecifiedDocumentTypeRuleItem)element).TypeName;
            }

            /// <summary>
            /// Получает проводное правило из коллекции
            /// </summary>            
            /// <param name="index">Индекс проводного правила</param>
            /// <returns>Проводное правило из коллекции</returns>
            public new SpecifiedDocumentTypeRuleItem this[int index]
            {
                get
                {
                    // BaseGet(int) throws for an index out of range. The as cast only yields null
                    // for an element of a different type.
                    return BaseGet(index) as SpecifiedDocumentTypeRuleItem;
                }
            }

            /// <summary>
            /// Получает проводное правило из коллекции
            /// </summary>            
            /// <param name="key">Имя проводного правила</param>
            /// <returns>Проводное правило из коллекции</returns>
            public new SpecifiedDocumentTypeRuleItem this[string key]
            {
                get
                {
                    // A missing key returns null, so callers must check the result.
                    return BaseGet(key) as SpecifiedDocumentTypeRuleItem;
                }
            }
        }

        /// <summary>
        /// Проводное правило
        /// </summary>    
        public class SpecifiedDocumentTypeRuleItem : ConfigurationElement
        {
            /// <summary>
            /// Имя типа документа
            /// </summary>
            [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
            public string TypeName
            {
                get
                {
                    return (string)base["Name"];
                }
                set
                {
                    base["Name"] = value;
                }
            }

            /// <summary>
            /// Дата, после которой работа с указанной версией формата прекращается
            /// </summary>
            [ConfigurationProperty("DisableAfter", IsKey = true, IsRequired = true)]
            public DateTime DisableAfter
            {
                get
                {
                    // This is required, and the value is parsed from the attribute text by the
                    // DateTime converter, so its format depends on that conversion.
                    return (DateTime)base["DisableAfter"];
                }
                set
                {
                    base["DisableAfter"] = value;
                }
            }

            /// <summary>
            /// Дата, ограничивающая созаднии документа по данному формату
            /// </summary>
            [ConfigurationProperty("LimitDateCreationDocument", IsKey = true, IsRequired = false)]
            public DateTime? LimitDateCreationDocument
            {
                get
                {
                    // This is optional; when the attribute is absent the value is null.
                    return (DateTime?)base["LimitDateCreationDocument"];
                }
                set
                {
                    base["LimitDateCreationDocument"] = value;
                }
            }
        }
    }
}
