/*
 * Checks metadata helpers. These are enum descriptions and obsolete marks, certificate equality
 * and hashing, the FailReason carried by each authentication exception, and the text built from a
 * list of contact invitation errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.Common.Exceptions;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class MetadataTests
    {
        /// <summary>
        /// Closed carries two ValueDescription attributes and Obsolete. This shows that the
        /// attribute can be repeated and is read alongside Obsolete.
        /// </summary>
        public enum Status
        {
            [ValueDescription("Active")]
            Active,

            [ValueDescription("Closed")]
            [ValueDescription("Archived")]
            [Obsolete]
            Closed
        }

        /// <summary>
        /// An empty subclass gives the tests concrete instances of CertificateBase.
        /// </summary>
        private class Certificate : CertificateBase
        {
        }

        [Fact]
        public void EnumDescriptionsAndObsoleteMarks()
        {
            Assert.Equal("Active", Status.Active.GetDescription());
            // The descriptions are sorted before comparing, because reflection does not promise
            // any order for repeated attributes.
            Assert.Equal(new[] { "Archived", "Closed" }, Status.Closed.GetDescriptions().OrderBy(d => d));
            Assert.True(Status.Closed.IsObsolete());
            Assert.False(Status.Active.IsObsolete());
        }

        [Fact]
        public void CertificatesAreEqualByThumbprintAndSerialNumberAlone()
        {
            // These two differ only in CertificateOwner. They must still be equal, hash alike and
            // collapse to one entry in a HashSet, so only thumbprint and serial number count.
            var one = new Certificate { CertificateThumbprintString = "T", CertificateSerialNumberString = "S", CertificateOwner = "A" };
            var same = new Certificate { CertificateThumbprintString = "T", CertificateSerialNumberString = "S", CertificateOwner = "B" };
            var comparer = new CertificateComparer();

            Assert.True(one.Equals(same));
            Assert.Equal(comparer.GetHashCode(one), comparer.GetHashCode(same));
            Assert.Single(new HashSet<CertificateBase> { one, same });
            Assert.False(one.Equals(new Certificate { CertificateThumbprintString = "X", CertificateSerialNumberString = "S" }));
            Assert.False(one.Equals(new Certificate { CertificateThumbprintString = "T", CertificateSerialNumberString = "X" }));
            // Comparing with null gives false rather than throwing, both on the instance and
            // through CertificateComparer.
            Assert.False(one.Equals(null));
            Assert.False(comparer.Equals(one, null));
        }

        [Fact]
        public void AuthenticationExceptionsCarryTheirReason()
        {
            // Each subclass fixes its own FailReason. IssuerForbiddenException shares
            // RevokedCertificate, and UnknowEdxClientIdException is built without a message.
            var cases = new[]
            {
                Tuple.Create((AbonentAuthenticationFailedException)new AbonentAuthenticationFailedException("m"), AuthenticationFailReason.Generic),
                Tuple.Create((AbonentAuthenticationFailedException)new BadAbonentAuthenticationMethodException("m"), AuthenticationFailReason.BadMethod),
                Tuple.Create((AbonentAuthenticationFailedException)new BadLoginPasswordException("m"), AuthenticationFailReason.BadLoginPassword),
                Tuple.Create((AbonentAuthenticationFailedException)new CertificateChainNotTrustException("m"), AuthenticationFailReason.NotTrustedCertificate),
                Tuple.Create((AbonentAuthenticationFailedException)new CertificateDateEndOrNotbeginException("m"), AuthenticationFailReason.NotActiveCertificate),
                Tuple.Create((AbonentAuthenticationFailedException)new CertificateNotSupportedException("m"), AuthenticationFailReason.UnsupportedCertificateType),
                Tuple.Create((AbonentAuthenticationFailedException)new CertificateRevokedException("m"), AuthenticationFailReason.RevokedCertificate),
                Tuple.Create((AbonentAuthenticationFailedException)new IssuerForbiddenException("m"), AuthenticationFailReason.RevokedCertificate),
                Tuple.Create((AbonentAuthenticationFailedException)new UnknowEdxClientIdException(), AuthenticationFailReason.UnknowEdxClientId)
            };

            foreach (var c in cases)
            {
                Assert.Equal(c.Item2, c.Item1.FailReason);
            }
        }

        [Fact]
        public void InvitationListMessageListsEveryInvitation()
        {
            var list = new ContactInvitationListException();
            // With no errors added, the message is null rather than empty.
            Assert.Null(list.GetMessage());

            list.Exceptions.Add(new ContactInvitationErrorException(3, "busy", "a@example.test", "7701", "c-1"));
            list.Exceptions.Add(new ContactInvitationErrorException(5, "unknown", "b@example.test", "7702", "c-2"));
            var message = list.GetMessage();

            // Each entry starts with its zero-based index and a dot. Email, Inn,
            // ExternalContactId, the numeric Error and Message each follow on a new line after a
            // tab.
            Assert.Contains("0.\tEmail: a@example.test\n\tInn: 7701\n\tExternalContactId: c-1\n\tError: 3\n\tMessage: busy\n", message);
            Assert.Contains("1.\tEmail: b@example.test\n\tInn: 7702\n\tExternalContactId: c-2\n\tError: 5\n\tMessage: unknown\n", message);
        }
    }
}
