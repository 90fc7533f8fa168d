using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Репозиторий параметров приложения
    /// </summary>
    public class CommonApplicationSettingsRepository
    {
        /// <summary>
        /// Инициализирует репозиторий поставщиком параметров
        /// </summary>
        public CommonApplicationSettingsRepository(ICommonApplicationSettingsProvider commonApplicationSettingsProvider)
        {
            CommonApplicationSettingsProvider = commonApplicationSettingsProvider;
        }

        private ICommonApplicationSettingsProvider CommonApplicationSettingsProvider { get; set; }

        /// <summary>
        /// Имя SMTP-сервера
        /// </summary>
        public string SmtpServer
        {
            get { return CommonApplicationSettingsProvider.GetSettingByKey<string>("SmtpServer"); }
        }

        /// <summary>
        /// Адрес электронной почты сервера
        /// </summary>
        public string ServerMailAddress
        {
            get { return CommonApplicationSettingsProvider.GetSettingByKey<string>("ServerMailAddress"); }
        }
    }
}
