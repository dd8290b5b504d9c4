/*
 * A plain row of free-text address parts with an integer id; unlike AddressOrdinal, the parts here
 * are strings.
 */
namespace Mileto.Library.Entities
{
    public class StagingLocation
    {
        public int Id { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string County { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
