/*
 * Collects errors from individual contact invitations and renders them as one multi-line text
 * report.
 */
using System.Collections.Generic;
using System.Linq;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    public class ContactInvitationListException : WelterixException
    {
        private readonly IList<ContactInvitationErrorException> _exceptions = new List<ContactInvitationErrorException>();

        /// <summary>
        /// Callers add to this list directly; the getter returns the same list, not a copy.
        /// </summary>
        public IList<ContactInvitationErrorException> Exceptions { get { return _exceptions; } }

        public string GetMessage()
        {
            if (!Exceptions.Any())
            {
                // Returns null, not an empty report, when nothing was collected.
                return null;
            }

            var message = "\nРезультат отправки списка приглашений:\n";
            for (var i = 0; i < _exceptions.Count; ++i)
            {
                var ex = _exceptions[i];
                // Numbering starts at 0, so two errors give entries "0." and "1.", each followed
                // by tab-indented Email, Inn, ExternalContactId, Error and Message lines.
                message += string.Format("{0}.\tEmail: {1}\n\tInn: {2}\n\tExternalContactId: {3}\n\tError: {4}\n\tMessage: {5}\n", i, ex.Email, ex.Inn, ex.ExternalContactId, ex.ErrorCode, ex.ErrorDescription);
            }

            return message;
        }
    }
}
