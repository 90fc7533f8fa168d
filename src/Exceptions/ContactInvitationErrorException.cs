/*
 * Carries one failed contact invitation: the error code, its description, and the email, Inn and
 * external contact Id it concerns, all fixed at construction.
 */
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    public class ContactInvitationErrorException : WelterixException
    {
        public ContactInvitationError ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }

        public string Email { get; private set; }
        public string Inn { get; private set; }
        public string ExternalContactId { get; private set; }

        public ContactInvitationErrorException(int errorCode, string errorDescription, string email, string inn, string externalContactId)
        {
            // The integer is cast without a range check, so a code with no matching
            // ContactInvitationError member is kept as a bare number.
            ErrorCode = (ContactInvitationError)errorCode;
            ErrorDescription = errorDescription;
            Email = email;
            Inn = inn;
            ExternalContactId = externalContactId;
        }
    }
}
