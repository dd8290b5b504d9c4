namespace Mileto.Library.Entities
{
    /// <summary>
    /// Names rate-limit windows from one second up to one week, numbered 1 to 5.
    /// </summary>
    public enum RateLimitPeriod
    {
        Second = 1,
        Minute = 2,
        Hour = 3,
        Day = 4,
        Week = 5
    }
}
