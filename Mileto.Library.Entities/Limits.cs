namespace Mileto.Library.Entities
{
    /// <summary>
    /// One count per limited item. Every field is zero until set.
    /// </summary>
    public class Limits
    {
        public int MapCount { get; set; }
        public int DatasetCount { get; set; }
        public int LocationCount { get; set; }
        public int GeocodeCount { get; set; }
        public int ApiCallCount { get; set; }
        public int UserLicenseCount { get; set; }
        public int BillingAdminCount { get; set; }
    }
}
