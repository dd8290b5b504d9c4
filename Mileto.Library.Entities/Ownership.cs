namespace Mileto.Library.Entities
{
    /// <summary>
    /// Self, Account or Shared, numbered 1 to 3; Map.Type uses it.
    /// </summary>
    public enum Ownership
    {
        Self = 1,
        Account = 2,
        Shared = 3
    }
}
