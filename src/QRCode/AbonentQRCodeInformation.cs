using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.Common.QRCode
{
    /// <summary>
    /// QR код информации пользователя для устройства мобильной сдачи отчетности
    /// </summary>
    [DataContract]
    public class AbonentQRCodeInformation
    {
        /// <summary>
        /// Имя юридического лица
        /// </summary>
        [DataMember(Name = "N")]
        public string Name { get; set; }

        /// <summary>
        /// Логин абонента
        /// </summary>
        [DataMember(Name = "L")]
        public string Login { get; set; }
        
        /// <summary>
        /// Пароль для входа абонента в устройство мобильной сдачи отчетности
        /// </summary>
        [DataMember(Name = "P")]
        public string Password { get; set; }

        /// <summary>
        /// Рабочий сервер
        /// </summary>
        [DataMember(Name = "S")]
        public string Server { get; set; }

        /// <summary>
        /// Резервный сервер
        /// </summary>
        [DataMember(Name = "E")]
        public string ExtraServer { get; set; }
        /// <summary>
        /// Продукт
        /// </summary>
        [DataMember(Name = "R")]
        public string Product { get; set; }
    }
}
