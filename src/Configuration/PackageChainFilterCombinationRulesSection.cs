using System.Collections.Generic;
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// ConfigurationSection потребителя для блокировки и разрешения прохождения документов, определяемых по комбинации параметров
    /// </summary>
    public class PackageChainFilterCombinationRulesSection : ConfigurationSection
    {
        /// <summary>
        /// Имя секции конфигурации правил комбинации полей по умолчанию
        /// </summary>
        public static readonly string DefaultSectionName = "Jalmevo.WELTERIX.Filer.PackageChainFilter";

        /// <summary>
        /// Возвращает секцию конфигурации по имени
        /// </summary>
        /// <param name="sectionName">имя секции</param>
        /// <returns>секция конфигурации</returns>
        public static PackageChainFilterCombinationRulesSection GetSection(string sectionName)
        {
            // The cast is a plain reference cast. If the section is not declared, null is
            // returned; if the name points at a section of another type, an InvalidCastException
            // is thrown.
            return (PackageChainFilterCombinationRulesSection)ConfigurationManager.GetSection(sectionName);
        }

        /// <summary>
        /// Возвращает секцию конфигурации
        /// </summary>
        /// <returns>секция конфигурации</returns>
        public static PackageChainFilterCombinationRulesSection GetSection()
        {
            // This reads the section under DefaultSectionName, so the config file has to declare
            // the section under exactly that name.
            return GetSection(DefaultSectionName);
        }

        /// <summary>
        /// Блоки для указания комбинаций полей в правилах прохождения документов в потребитель через пропускные пункты, определяемых по сочетанию полей
        /// </summary>
        [ConfigurationProperty("CombinationRules")]
        [ConfigurationCollection(typeof(SpecifiedCombinationRules), AddItemName = "Combination", CollectionType = ConfigurationElementCollectionType.BasicMap)]
        public SpecifiedCombinationRules CombinationRules
        {
            get
            {
                // The property key must match the ConfigurationProperty name above, or the lookup
                // fails at runtime.
                return (SpecifiedCombinationRules)base["CombinationRules"];
            }
            set
            {
                base["CombinationRules"] = value;
            }
        }

        /// <summary>
        /// Блоки для указания комбинаций документов в правиле
        /// </summary>
        public class SpecifiedCombinationRules : ConfigurationElementCollection
        {
            /// <summary>
            /// Создает новый экземпляр ConfigurationElement
            /// </summary>
            /// <returns>Новый экземпляр ConfigurationElement</returns>
            protected override ConfigurationElement CreateNewElement()
            {
                return new SpecifiedCombinationRuleItem();
            }

            /// <summary>
            /// Получает элемент коллекции по его атрибуту RuleId
            /// </summary>
            /// <param name="element">Запрашиваемый элемент коллекции</param>
            /// <returns>Элемент коллекции</returns>
            protected override object GetElementKey(ConfigurationElement element)
            {
                // RuleId is the BasicMap key, so two Combination entries with the same RuleId
                // clash when the config is loaded. Rules that share an id cannot be listed
                // separately.
                return ((SpecifiedCombinationRuleItem)element).RuleId;
            }

            /// <summary>
            /// Получает набор блоков combination по правилу (SpecifiedCombinationRuleItem) по ruleId
            /// </summary>            
            /// <param name="index">Идентификатор правила</param>
            /// <returns>Коллекция экземпляров SpecifiedCombinationRuleItem</returns>
            public new SpecifiedCombinationRuleItem this[int index]
            {
                get
                {
                    // This is a linear scan that returns the first item whose RuleId parses to the
                    // index. A non-numeric RuleId is skipped, and no match returns null. This hides
                    // the positional base indexer.
                    foreach (SpecifiedCombinationRuleItem item in this)
                        if (item != null && int.TryParse(item.RuleId, out int ruleId) && ruleId == index)
                            return item;
                    return null;
                }
            }

            /// <summary>
            /// Получает набор Matches по Value из Параметр GroupNumber 
            /// </summary>            
            /// <param name="value">Значение</param>
            /// <returns>Массив значений Matches</returns>
            public new string[] this[string value]
            {
                get
                {
                    // Two passes are made. The first collects Matches for items whose Value equals
                    // the argument. If no Matches were collected, the second returns the Values of
                    // every item that shares the first hit's GroupNumber and ParameterName.
                    List<string> arrayOfMatches = new List<string>();
                    int groupNumber = -1;
                    string parameterName = string.Empty;

                    foreach (SpecifiedCombinationRuleItem item in this)
                    {
                        if (item != null && string.Equals(item.Value, value, System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            // The first matching item with a numeric GroupNumber stops the scan
                            // and fixes the group. For example, GroupNumber "2" and ParameterName
                            // "A" make the second pass collect every Value in group 2 named "A".
                            if (groupNumber == -1 && int.TryParse(item.GroupNumber, out groupNumber))
                            {
                                parameterName = item.ParameterName;
                                break;
                            }

                            // A matching item with no numeric group sets groupNumber to 0, so no
                            // later item can start a group. Its Matches is added even when it is
                            // null.
                            groupNumber = 0;
                            arrayOfMatches.Add(item.Matches);
                        }
                    }
                    // An item with empty GroupNumber is skipped below, so groupNumber 0 only
                    // matches an explicit "0". If nothing matched at all, groupNumber stays -1 and
                    // only a "-1" group would match.
                    if (arrayOfMatches.Count > 0)
                        return arrayOfMatches.ToArray();

                    foreach (SpecifiedCombinationRuleItem item in this)
                    {
                        int testGroupNumber;
                        // ParameterName is compared with ==, which is case-sensitive. Value
                        // matching above ignores case under the current culture.
                        if (item != null && !string.IsNullOrEmpty(item.GroupNumber) && int.TryParse(item.GroupNumber, out testGroupNumber) && testGroupNumber == groupNumber && item.ParameterName == parameterName)
                            arrayOfMatches.Add(item.Value);
                    }

                    // The result is an empty array, never null, when nothing is found.
                    return arrayOfMatches.ToArray();
                }
            }
        }

        /// <summary>
        /// Блок описывает комбинацию опубликованных правил прохождения и документов
        /// </summary>
        public class SpecifiedCombinationRuleItem : ConfigurationElement
        {
            /// <summary>
            /// Идентификатор правила welterix для комбинации параметров атрибутов фиксированного списка протоколов 
            /// </summary>
            [ConfigurationProperty("RuleId", IsKey = true, IsRequired = true)]
            public string RuleId
            {
                get
                {
                    return (string)base["RuleId"];
                }
                set
                {
                    base["RuleId"] = value;
                }
            }

            /// <summary>
            /// Группа End-to-End избыточности блока
            /// </summary>
            [ConfigurationProperty("GroupNumber", IsKey = false, IsRequired = false)]
            public string GroupNumber
            {
                get
                {
                    return (string)base["GroupNumber"];
                }
                set
                {
                    base["GroupNumber"] = value;
                }
            }

            /// <summary>
            /// Блок проверки по идентификатору правила 
            /// </summary>
            [ConfigurationProperty("ParameterName", IsKey = false, IsRequired = true)]
            public string ParameterName
            {
                get
                {
                    return (string)base["ParameterName"];
                }
                set
                {
                    base["ParameterName"] = value;
                }
            }

            /// <summary>
            /// Возможное значение блока проверки 
            /// </summary>
            [ConfigurationProperty("Value", IsKey = false, IsRequired = true)]
            public string Value
            {
                get
                {
                    return (string)base["Value"];
                }
                set
                {
                    base["Value"] = value;
                }
            }

            /// <summary>
            /// Возможные значения Value блока проверки                 
            /// </summary>
            [ConfigurationProperty("Matches", IsKey = false, IsRequired = false)]
            public string Matches
            {
                get
                {
                    return (string)base["Matches"];
                }
                set
                {
                    base["Matches"] = value;
                }
            }
        }
    }
}
