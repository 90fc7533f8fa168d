/*
 * Lists why an abonent authentication failed; IssuerForbiddenException also reports
 * RevokedCertificate.
 */
namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Причина неудачной авторизации
    /// </summary>
    public enum AuthenticationFailReason
    {
        Generic,
        BadMethod,
        BadLoginPassword,
        NotTrustedCertificate,
        NotActiveCertificate,
        UnsupportedCertificateType,
        RevokedCertificate,
        UnknowEdxClientId
    }
}
