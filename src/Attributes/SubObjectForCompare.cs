using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    /// <summary>
    /// Атрибут определяет свойство, чьи поля должны быть участвовать в процессе сравнения.
    /// </summary>
    public class SubObjectForCompare : Attribute
    {
    }
}
