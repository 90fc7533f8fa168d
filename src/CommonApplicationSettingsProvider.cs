/*
 * Reads a setting from the appSettings section by key and converts its string to the requested
 * type through a shared helper, passing the default.
 */
using System.Configuration;
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{

    public class CommonApplicationSettingsProvider : ICommonApplicationSettingsProvider
    {

        #region Public methods

        public T GetSettingByKey<T>(string settingKey, T defaultValue = default(T))
        {
            return StringConvertationHelper.Convert<T>(ConfigurationManager.AppSettings[settingKey], defaultValue);
        }

        #endregion
    }
}
