using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    /// <summary>
    /// Атрибут определяет, какие свойства объекта являются ключом-значением для сравнения и свойство для отображения связанной информации в отчете (для Dictionary).
    /// </summary>
    public class ListKeyValuePropertyForCompare : Attribute
    {
        public string KeyPropertyName { get; private set; }
        public string[] ValuesPropertiesName { get; private set; }
        public string DisplayPropertyName { get; private set; }

        /// <summary>
        /// Names are kept unchecked. The array is kept by reference, so private setters block
        /// reassignment but not changes to its elements.
        /// </summary>
        public ListKeyValuePropertyForCompare(string keyPropertyName, string[] valuesPropertiesName, string displayPropertyName)
        {
            KeyPropertyName = keyPropertyName;
            ValuesPropertiesName = valuesPropertiesName;
            DisplayPropertyName = displayPropertyName;
        }
    }
}
