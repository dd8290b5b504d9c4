/*
 * Plain data holder for heatmap settings. Type, subtype, calculation and unit are raw bytes rather
 * than enums, ordinal is a short, and distance, opacity, blur and intensity are decimals.
 */
using System;

namespace Mileto.Library.Entities
{
    public class Heatmap
    {
        public int Id { get; set; }
        public byte Type { get; set; }
        public byte SubType { get; set; }
        public short Ordinal { get; set; }
        public byte Calculation { get; set; }
        public decimal Distance { get; set; }
        public byte Unit { get; set; }
        public decimal Opacity { get; set; }
        public Boolean FadeEdges { get; set; }
        public decimal Blur { get; set; }
        public decimal Intensity { get; set; }
        public Boolean Visible { get; set; }
        public Boolean Legend { get; set; }
    }

}
