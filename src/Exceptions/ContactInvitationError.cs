namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Код ошибки приглашения контакта; значения задает вызывающая сторона
    /// </summary>
    public enum ContactInvitationError
    {
    }
}
