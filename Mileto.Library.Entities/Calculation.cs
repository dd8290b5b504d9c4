/*
 * Plain data holder pairing an order number, calculation and join types, and a string value.
 */
namespace Mileto.Library.Entities
{
    public class Calculation
    {
        public int Order { get; set; }
        public CalculationType Type { get; set; }
        public JoinType Join { get; set; }
        public string Value { get; set; }
    }
}
