using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace RalleTro.WELTERIX.Common.QRCode
{
	/// <summary>
	/// Сервис генерации паролей для входа в мобильные приложения через QR-код.
	/// Построен с учетом совместимости со старыми мобильными приложениями,
	/// при обновлении мобильных приложений логику надо обновить.
	/// </summary>
	public static class AbonentQRCodePasswordHelper
	{
		/// <summary>
		/// Every generated password starts with this, and validation regenerates with the current
		/// value, so changing it rejects passwords already issued.
		/// </summary>
		public static string PasswordPrefix = "qrp-";

		/// <summary>
		/// Секретный ключ паролей из параметра приложения QRCodePasswordKey;
		/// без него пароли, как и прежде, выводятся из одного Id абонента
		/// </summary>
		private static string PasswordKey
		{
			get
			{
				// Read from settings on every access; an absent setting counts as no key.
				return new CommonApplicationSettingsProvider ().GetSettingByKey<string> ("QRCodePasswordKey", "");
			}
		}

		/// <summary>
		/// Returns 32 uppercase hex characters; the stable password keeps the first 12.
		/// </summary>
		private static string CalculateMD5Hash (string input)
		{
			string key = PasswordKey;
			// No key gives plain MD5, otherwise HMAC-MD5 over the key's UTF-8 bytes, so changing
			// the setting changes every stable password.
			using (HashAlgorithm md5 = key.Length == 0 ? MD5.Create () : (HashAlgorithm) new HMACMD5 (Encoding.UTF8.GetBytes (key)))
			{
				// The input is Base64 text, so ASCII encoding keeps every character.
				byte [] inputBytes = Encoding.ASCII.GetBytes (input);
				byte [] hash = md5.ComputeHash (inputBytes);

				var sb = new StringBuilder ();
				for (int i = 0; i < hash.Length; i++)
				{
					sb.Append (hash [i].ToString ("X2"));
				}
				return sb.ToString ();
			}
		}

		/// <summary>
		/// Генерирует пароль для абонента
		/// </summary>
		/// <param name="abonentId">Id абонента</param>
		/// <returns>Пароль</returns>
		public static string GeneratePasswordFromAbonentId (Guid abonentId)
		{
			// кодируем id
			string idBase64Enc = Convert.ToBase64String (Encoding.Default.GetBytes (abonentId.ToString ()));

			// генерим пароль
			return PasswordPrefix + (PasswordKey + idBase64Enc).GetHashCode ().ToString ("X6");
		}

        /// <summary>
        /// Генерирует пароль для абонента
        /// </summary>
        /// <param name="abonentId">Id абонента</param>
        /// <returns>Пароль</returns>
        public static string GeneratePasswordFromAbonentId(string abonentId)
        {
            // кодируем id
            string idBase64Enc = Convert.ToBase64String(Encoding.Default.GetBytes(abonentId));

            // генерим пароль
            return PasswordPrefix + (PasswordKey + idBase64Enc).GetHashCode().ToString("X6");
        }

		/// <summary>
		/// Генерирует пароль для абонента, не подверженный изменениям в коде (используем MD5)
		/// </summary>
		/// <param name="abonentId">Id абонента</param>
		/// <returns>Пароль</returns>
		public static string GeneratePasswordFromAbonentIdStable (Guid abonentId)
		{
			// кодируем id
			string idBase64Enc = Convert.ToBase64String (Encoding.Default.GetBytes (abonentId.ToString ()));

			// генерим пароль
			return PasswordPrefix + CalculateMD5Hash (idBase64Enc).Substring (0, 12);
		}

		/// <summary>
		/// Проверяет пароль на совпадение
		/// </summary>
		/// <param name="abonentId">Id абонента</param>
		/// <param name="password">Пароль</param>
		/// <returns>Результат проверки</returns>
		public static bool IsPasswordValid (Guid abonentId, string password)
		{
			// Either form is accepted. The first relies on string.GetHashCode, which .NET does not
			// promise to keep equal across runtimes or processes; the MD5 form does not. X6 pads
			// to at least six hex digits; a negative hash prints as eight.
			return GeneratePasswordFromAbonentId (abonentId) == password ||
				   GeneratePasswordFromAbonentIdStable (abonentId) == password;
		}

        /// <summary>
        /// Проверяет пароль на совпадение
        /// </summary>
        /// <param name="abonentId">Id абонента</param>
        /// <param name="password">Пароль</param>
        /// <returns>Результат проверки</returns>
        public static bool IsPasswordValid(string abonentId, string password)
        {
            // The id text is hashed as given, so it matches the Guid overload only when written in
            // Guid.ToString() form, lowercase with hyphens.
            return GeneratePasswordFromAbonentId(abonentId) == password ||
                   GeneratePasswordFromAbonentIdStable(abonentId) == password;
        }

        /// <summary>
        /// Генерирует пароль для абонента, не подверженный изменениям в коде (используем MD5)
        /// </summary>
        /// <param name="abonentId">Id абонента</param>
        /// <returns>Пароль</returns>
        public static string GeneratePasswordFromAbonentIdStable(string abonentId)
        {
            // кодируем id
            string idBase64Enc = Convert.ToBase64String(Encoding.Default.GetBytes(abonentId));

            // генерим пароль
            return PasswordPrefix + CalculateMD5Hash(idBase64Enc).Substring(0, 12);
        }

	}

}
