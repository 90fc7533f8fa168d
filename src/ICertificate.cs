using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace RalleTro.WELTERIX.Common {
    /// <summary>
    /// Сертификат
    /// </summary>
    public interface ICertificate {
    }

    /// <summary>
    /// Базовый класс сертификата
    /// </summary>
    [Serializable]
    public abstract class CertificateBase : ICertificate {
        /// <summary>
        /// Сертификат в формате X509
        /// </summary>
        public virtual X509Certificate2 X509Certificate2 { get; private set; }

        /// <summary>
        /// Сам сертификат
        /// </summary>
        public virtual Byte[] CertificateData { get; set; }
       
        /// <summary>
        /// Thumbrint сертификата
        /// </summary>
        public virtual String CertificateThumbprintString { get; set; }

        /// <summary>
        /// Серийный номер сертификата
        /// </summary>
        public virtual String CertificateSerialNumberString { get; set; }
        
        /// <summary>
        /// Публичный ключ сертификата
        /// </summary>
        public virtual String CertificatePublicKeyString { get; private set; }

        /// <summary>
        /// Имя сертификата
        /// </summary>
        public virtual String CertificateSubject { get; set; }

        /// <summary>
        /// Имя эмитента сертификата
        /// </summary>
        public virtual String CertificateIssuer { get; set; }

        /// <summary>
        /// Начало срока действия сертификата
        /// </summary>
        public virtual String BeforeDate { get; set; }

        /// <summary>
        /// Окончание срока действия сертификата
        /// </summary>
        public virtual String ExpireDate { get; set; }
               

        /// <summary>
        /// Признак получения сертификата через ФЛ-63
        /// </summary>
        public virtual Boolean IsFl63 { get; set; }

        /// <summary>
        /// Признак получения сертификата из облака
        /// </summary>
        public virtual Boolean IsCloud { get; set; }

        /// <summary>
        /// Признак необходимости ввода ключевой фразы
        /// </summary>
        public virtual Boolean PinRequired { get; set; }


        /// <summary>
        /// Владелец сертификата
        /// </summary>
        public virtual String CertificateOwner { get; set; }

        /// <summary>
        /// Фамилия владельца сертификата
        /// </summary>
        public virtual String CertificateSurName { get; set; }

        /// <summary>
        /// Имя владельца сертификата
        /// </summary>
        public virtual String CertificateGivenName { get; set; }

        /// <summary>
        /// Страна владельца сертификата
        /// </summary>
        public virtual String CertificateCountryName { get; set; }

        /// <summary>
        /// Город или населенный пункт владельца сертификата
        /// </summary>
        public virtual String CertificateLocalityName { get; set; }

        /// <summary>
        /// Адрес владельца сертификата
        /// </summary>
        public virtual String CertificateStreetAddress { get; set; }

        /// <summary>
        /// Регион владельца сертификата
        /// </summary>
        public virtual String CertificateStateOrProvinceName { get; set; }

        /// <summary>
        /// ИНН владельца сертификата
        /// </summary>
        public virtual String CertificateInn { get; set; }

        /// <summary>
        /// ОГРН(Ф) владельца сертификата
        /// </summary>
        public virtual String CertificateOgrn { get; set; }

        /// <summary>
        /// СНИЛС владельца сертификата
        /// </summary>
        public virtual String Snils { get; set; }
        
        public virtual Boolean IsTis { get; set; }

        /// <summary>
        /// Коллекция дополнительных субъектов
        /// </summary>
        public virtual IEnumerable<CertificateActor> Actors { get; set; }
        
        
         
        /// <summary>
        /// Сравнение объектов типа ICertificate
        /// </summary>
        public override Boolean Equals(Object obj) {
            // Any object that is not a CertificateBase, including null, is never equal to a
            // certificate.
            var cert = obj as CertificateBase;
            if (cert == null)
                return false;
            // Equality is delegated so Equals matches CertificateComparer exactly; other fields
            // such as owner details are ignored.
            return new CertificateComparer().Equals(this, cert);
        }

        /// <summary>
        /// Хеш-код по тем же полям, что и Equals
        /// </summary>
        public override Int32 GetHashCode() {
            return new CertificateComparer().GetHashCode(this);
        }
    }


    public class CertificateComparer : IEqualityComparer<CertificateBase> {
        public Boolean Equals(CertificateBase x, CertificateBase y) {
            // Same reference, or both null, counts as equal before any field is read.
            if (ReferenceEquals(x, y)) {
                return true;
            }

            if (ReferenceEquals(x, null) || ReferenceEquals(y, null)) {
                return false;
            }

            // Both thumbprint and serial number must match as exact, case-sensitive strings; two
            // null thumbprints compare equal, so certificates missing both values are all equal to
            // each other.
            return x.CertificateThumbprintString == y.CertificateThumbprintString
                && x.CertificateSerialNumberString == y.CertificateSerialNumberString;
        }

        /// <summary>
        /// Uses the same two fields as Equals, so equal certificates always hash alike as
        /// hash-based collections require.
        /// </summary>
        public Int32 GetHashCode(CertificateBase certificate) {
            if (certificate == null) {
                return 0;
            }

            // A null string hashes to 0, matching Equals treating two nulls as equal.
            int thumbprintHashCode = certificate.CertificateThumbprintString == null
                ? 0
                : certificate.CertificateThumbprintString.GetHashCode();
            int serialnumberHashCode = certificate.CertificateSerialNumberString == null
                ? 0
                : certificate.CertificateSerialNumberString.GetHashCode();

            // XOR combines the two hashes; identical thumbprint and serial strings cancel to 0,
            // which only costs collisions, not correctness.
            return thumbprintHashCode ^ serialnumberHashCode;
        }
    }
}
