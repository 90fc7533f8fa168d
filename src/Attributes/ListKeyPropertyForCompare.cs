using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    /// <summary>
    /// Атрибут определяет, какое свойство объекта является ключом сравнения и отображения в отчете (для списков и словарей).
    /// </summary>
    public class ListKeyPropertyForCompare : Attribute
    {
        public string KeyPropertyName { get; set; }
        public string DisplayPropertyName { get; set; }

        /// <summary>
        /// Both names are kept as given and not checked against any type here; without
        /// AttributeUsage, defaults apply.
        /// </summary>
        public ListKeyPropertyForCompare(string keyPropertyName, string displayPropertyName)
        {
            KeyPropertyName = keyPropertyName;
            DisplayPropertyName = displayPropertyName;
        }
    }
}
