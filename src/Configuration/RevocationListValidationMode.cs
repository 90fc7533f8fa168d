namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Режим проверки отозванности сертификата
    /// </summary>
    public enum RevocationListValidationMode
    {
        /// <summary>
        /// Через .NetCrypto API
        /// </summary>
        NetCryptoApi,

        /// <summary>
        /// Через встроенный кэш списка отозванных сертификатов
        /// </summary>
        BuiltInRevocationListCache
    }
}
