/*
 * Plain data holder for a radius with a unit string plus fill, stroke and visibility settings; it
 * carries no logic or validation.
 */
namespace Mileto.Library.Entities
{
    public class Coverage
    {
        public int Id { get; set; }
        public decimal Radius { get; set; }
        public string Unit { get; set; }
        public string FillColor { get; set; }
        public int FillOpacity { get; set; }
        public string StrokeColor { get; set; }
        public int StrokeWeight { get; set; }
        public bool Visible { get; set; }
    }
}
