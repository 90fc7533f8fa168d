/*
 * Exposes the application settings provider statically by resolving it from the global service
 * locator on every property read, without caching it.
 */
using System;
using CommonServiceLocator;
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{

    [Obsolete("Use explicit injection of dependencies")]
    public static class CommonAccessor
    {
        public static ICommonApplicationSettingsProvider CommonApplicationSettingsProvider
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ICommonApplicationSettingsProvider>();
            }
        }
    }

}
