namespace Mileto.Library.Entities
{
    /// <summary>
    /// Orders plan tiers from Free at 1 to Enterprise at 4; Plan.PlanType uses it.
    /// </summary>
    public enum PlanType
    {
        Free = 1,
        Plus = 2,
        Pro = 3,
        Enterprise = 4
    }
}
