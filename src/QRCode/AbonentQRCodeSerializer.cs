using System;
using System.IO;
using System.Runtime.Serialization.Json;

namespace RalleTro.WELTERIX.Common.QRCode
{
    /// <summary>
    /// Сервис сериализации информации для генерации QR кода
    /// </summary>
    public static class AbonentQRCodeSerializer
    {
        /// <summary>
        /// Сериализация данных для создания QR кода
        /// </summary>
        /// <param name="informtion">Данные QR кода</param>
        /// <returns>Сериализованные данные</returns>
        public static string SerializeQRData(AbonentQRCodeInformation informtion)
        {
			// JSON keys are the one-letter DataMember names; the UTF-8 JSON bytes are
			// Base64-encoded, so the QR payload is Base64 text.
			using (var stream = new MemoryStream())
			{
				// Renaming a DataMember Name stops codes already issued from reading back into the
				// same properties.
				var serializer = new DataContractJsonSerializer(typeof(AbonentQRCodeInformation));
				serializer.WriteObject(stream, informtion);
				return Convert.ToBase64String(stream.ToArray());
			}
        }

        /// <summary>
        /// Десериализация данных QR кода
        /// </summary>
        /// <param name="QRData">Сериализованные данные</param>
        /// <returns>Данные QR кода</returns>
        public static AbonentQRCodeInformation DeserializeQRData(string QRData)
        {
			// Invalid Base64 throws FormatException before any JSON is read.
			var data = Convert.FromBase64String(QRData);
			using (var stream = new MemoryStream(data))
			{
				var serializer = new DataContractJsonSerializer(typeof(AbonentQRCodeInformation));
				return serializer.ReadObject(stream) as AbonentQRCodeInformation;
			}
        }
    }
}
