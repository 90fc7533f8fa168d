/*
 * Sends mail messages over SMTP, taking the server host and sender address from a settings
 * repository. The repository comes either through the constructor, which rejects null, or through
 * the property after the parameterless constructor, and must be set before Send or EmailFrom is
 * used.
 */
using System;
using System.Net.Mail;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Представляет класс для реализации функциональности отправки электронной почты
    /// </summary>
    public class EmailUtil
    {
        #region Properties
        /// <summary>
        /// Возвращаем имя SMTP-сервера
        /// </summary>
        private string SmtpServerName
        {
            get
            {
                return SettingsRepository.SmtpServer;
            }
        }

        /// <summary>
        /// Репозиторий параметров приложения
        /// </summary>
        public CommonApplicationSettingsRepository SettingsRepository { get; set; }

        public string EmailFrom
        {
            get { return SettingsRepository.ServerMailAddress; }
        }

        #endregion

        #region Constructors

        public EmailUtil()
        {            
        }

        /// <summary>
        /// Инициализрует объект Email
        /// </summary>
        public EmailUtil(CommonApplicationSettingsRepository settingsRepository)
        {
            if (settingsRepository == null)
            {
                throw new ArgumentNullException("settingsRepository");
            }
            SettingsRepository = settingsRepository;

        }

        #endregion

        #region Methods
        public virtual void Send(MailMessage message)
        {
            // Each send builds a fresh client and rereads the server name from the repository, so
            // no client state carries over between messages.
            SmtpClient client = new SmtpClient(SmtpServerName);
            client.Send(message);
        }
        #endregion
    }
}
