namespace Mileto.Library.Entities
{
    /// <summary>
    /// Values 0 to 3 are alert variants and 4 to 7 are notify variants, in matching order.
    /// </summary>
    public enum NotificationType
    {
        Alert = 0,
        AlertWarning = 1,
        AlertSuccess = 2,
        AlertError = 3,
        Notify = 4,
        NotifyWarning = 5,
        NotifySuccess = 6,
        NotifyError = 7
    }
}
