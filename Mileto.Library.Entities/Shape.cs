/*
 * A map shape with WKT geometry, styling, a value and cell values, serialized with snake_case JSON
 * names. An integer key is kept internally and exposed publicly as a prefixed encoded string.
 * Setting the public string decodes it back to that same integer, so both properties share one
 * field.
 */
using Mileto.Library.Entities;
using Mileto.Library.Global;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class Shape
    {
        /// <summary>
        /// Backs both InternalId and Id; InternalId is hidden from JSON.
        /// </summary>
        private int _id;

        [JsonIgnore]
        public int InternalId
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty(PropertyName = "id")]
        public string Id
        {
            get
            {
                // A positive id gives "shp_" plus its lower-cased encoding; zero or a negative id
                // gives "".
                return _id > 0 ? "shp_" + InternalIdEncoder.Encode(_id).ToLower() : "";
            }
            set
            {
                try
                {
                    // Decodes the text after the first '_', ignoring any prefix, so "shp_x"
                    // decodes "x". A null value, a missing '_' or a decode failure is swallowed
                    // and leaves the id unchanged.
                    _id = InternalIdEncoder.Decode(value.Split('_')[1]);
                }
                catch { }
            }
        }

        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "visible", NullValueHandling=NullValueHandling.Ignore)]
        public bool? Visible { get; set; }

        [JsonProperty(PropertyName = "wkt", NullValueHandling=NullValueHandling.Ignore)]
        public string Wkt { get; set; }

        /// <summary>
        /// Type, FillOpacity and Value are not nullable, so the Ignore setting never drops them;
        /// defaults such as 0 are written too.
        /// </summary>
        [JsonProperty(PropertyName = "type", NullValueHandling=NullValueHandling.Ignore)]
        public ShapeType Type { get; set; }

        [JsonProperty(PropertyName = "fill_color", NullValueHandling=NullValueHandling.Ignore)]
        public string FillColor { get; set; }

        [JsonProperty(PropertyName = "fill_opacity", NullValueHandling=NullValueHandling.Ignore)]
        public decimal FillOpacity { get; set; }

        [JsonProperty(PropertyName = "value", NullValueHandling=NullValueHandling.Ignore)]
        public decimal Value { get; set; }

        [JsonProperty(PropertyName = "values", NullValueHandling=NullValueHandling.Ignore)]
        public List<CellValue> CellValues { get; set; }
    }
}
