namespace Mileto.Library.Entities
{
    /// <summary>
    /// Ranks access from None at 0 up to Full at 3; Map.Permission uses it.
    /// </summary>
    public enum Permission
    {
        None = 0,
        Read = 1,
        Write = 2,
        Full = 3
    }
}
