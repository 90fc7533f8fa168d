/*
 * Decides whether the FL63 certificate check applies to a named reglament. A global disable flag
 * turns it off everywhere; otherwise it runs unless the name matches a disabled reglament,
 * ignoring case.
 */
using System;
using System.Linq;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public static class CertificateValidationRulesSettingsExtensions
    {
        public static bool IsFL63CheckNeededForReglament(this ICertificateValidationRulesSettings @this, string reglamentName)
        {
            if (@this.FL63ValidationDisabled)
                return false;
            else
                return !@this.GetFL63ValidationDisableReglaments().Any(r => r.Equals(reglamentName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
