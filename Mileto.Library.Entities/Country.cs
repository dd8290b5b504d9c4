/*
 * Pairs a country code with its display name; no logic.
 */
namespace Mileto.Library.Entities
{
    public class Country
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }
}
