/*
 * Three plain strings: attribution text, attribution link and help link.
 */
namespace Mileto.Library.Entities
{
    public class Attribution
    {
        public string AttributionText { get; set; }

        public string AttributionUrl { get; set; }

        public string HelpLink { get; set; }
    }
}
