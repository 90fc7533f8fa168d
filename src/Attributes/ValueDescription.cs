/*
 * Attaches one or more description texts to enum fields and reads them back through reflection.
 * GetDescription takes the first text of an enum value, while GetDescriptions returns every text
 * of an enum value or of a named public field of any object's type.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace RalleTro.WELTERIX.Common.Attributes
{
	[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
	public class ValueDescriptionAttribute : DescriptionAttribute
	{
		public ValueDescriptionAttribute (string text)
			: base (text)
		{

		}
	}

	public static class ValueDescription
	{
		public static string GetDescription (this Enum enumeration)
		{
			// Null when the field carries no ValueDescriptionAttribute.
			return GetDescriptions (enumeration).FirstOrDefault();
		}

		public static IEnumerable<string> GetDescriptions (this Enum enumeration)
		{
			return GetDescriptions (enumeration, enumeration.ToString());
		}

		public static IEnumerable<string> GetDescriptions (this object obj, string fieldName)
		{
			// GetField looks up public fields only; for an enum value the field is the named
			// member.
			return obj.GetType ().GetField (fieldName).GetCustomAttributes (
				typeof (ValueDescriptionAttribute), true).Cast<ValueDescriptionAttribute>().
				Select (description => description.Description);

    	}
	}
}
