/*
 * Reports whether an enum value's member carries ObsoleteAttribute, by finding the member through
 * reflection under the value's name.
 */
using System;
using System.Reflection;

namespace RalleTro.WELTERIX.Common.Attributes
{
	public static class ObsoleteAttributeHelper
	{
		public static bool IsObsolete (this Enum member)
		{
			// The [0] index assumes the value's name matches a declared member; a combined flags
			// value or an undefined number has no such member, so the lookup throws.
			var memberInfo = member
							 .GetType ()
							 .GetMember (member.ToString())[0];

			ObsoleteAttribute [] attributes = memberInfo.GetCustomAttributes (typeof (ObsoleteAttribute), false) as ObsoleteAttribute [];
			return attributes != null && attributes.Length > 0;
		}
	}
}
