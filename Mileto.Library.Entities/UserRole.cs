namespace Mileto.Library.Entities
{
    /// <summary>
    /// Role levels; no member has value 3, so the values jump from 2 to 4.
    /// </summary>
    public enum UserRole
    {
        Owner = 1,
        Administrator = 2,
        User = 4,
        BillingAdmin = 5,
        WebAdmin = 6
    }
}
