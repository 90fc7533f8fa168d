/*
 * Marks a property, at most once, with a text that describes what the property is for.
 */
using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.Common.Attributes
{
    /// <summary>
    /// Атрибут, который описывает назначение поля
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyDescriptionAttribute : DescriptionAttribute
    {
        public string Description { get; private set; }
        public PropertyDescriptionAttribute(string description)
        {
            // The text is kept on this class's own Description property.
            Description = description;
        }
    }
}
