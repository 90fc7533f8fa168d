namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Режим проверки доверия цепочки сертификатов
    /// </summary>
    public enum TrustChainValidationMode
    {
        /// <summary>
        /// Через .NetCrypto API
        /// </summary>
        NetCryptoApi,

        /// <summary>
        /// Через список доверенных центров
        /// </summary>
        TrustedRootCertificates
    }
}
