/*
 * Answers two boolean mode queries by reading keyed settings from the injected provider, passing
 * false as the default for each.
 */
using System;

using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common {
    public class DefaultApplicationSettings : IApplicationSettings {
        /// <summary>
        /// The provider is stored without a null check, so a null provider fails only when a mode
        /// is first queried.
        /// </summary>
        public DefaultApplicationSettings(ICommonApplicationSettingsProvider commonApplicationSettingsProvider) {
            CommonApplicationSettingsProvider = commonApplicationSettingsProvider;
        }

        private ICommonApplicationSettingsProvider CommonApplicationSettingsProvider { get; set; }


        public Boolean IsTaxcomFilerModeOn() {
            return CommonApplicationSettingsProvider.GetSettingByKey<Boolean>("IsTaxcomFiler", false);
        }

        public Boolean IsFreeRegistrationModeOn() {
            return CommonApplicationSettingsProvider.GetSettingByKey<Boolean>("freeRegistrationMode", false);
        }
    }


}
