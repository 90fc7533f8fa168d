using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    /// <summary>
    /// Атрибут определяет, какое свойство объекта является ключом сравнения и отображения в отчете.
    /// </summary>
    public class ObjectKeyPropertyForCompare : Attribute
    {
        public string KeyPropertyName { get; set; }
        public string DisplayPropertyName { get; set; }

        /// <summary>
        /// Both names are kept as given and are not checked against any type here.
        /// </summary>
        public ObjectKeyPropertyForCompare(string keyPropertyName, string displayPropertyName)
        {
            KeyPropertyName = keyPropertyName;
            DisplayPropertyName = displayPropertyName;
        }
    }
}
