/*
 * A named group of shapes on a map, with styling, column headers, child shapes and attribution. It
 * uses the same encoded-id scheme as Shape but with a "shpgrp_" prefix. The headers are read
 * through HeaderArrayOrColumnListConverter so they can arrive as plain strings or as column
 * objects. Attribution can also be set from a JSON string through a write-only helper.
 */
using Mileto.Library.Global;
using Mileto.SDK.Entities;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class ShapeGroup
    {
        /// <summary>
        /// Backs both InternalId and Id.
        /// </summary>
        private int _id;

        [JsonIgnore]
        public int InternalId
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty(PropertyName = "Id")]
        public string Id
        {
            get
            {
                // A positive id gives "shpgrp_" plus its lower-cased encoding; zero or a negative
                // id gives "".
                return _id > 0 ? "shpgrp_" + InternalIdEncoder.Encode(_id).ToLower() : "";
            }
            set
            {
                try
                {
                    // Takes the text after the first '_'. "shpgrp_x" decodes "x". Null, a missing
                    // '_' or a decode failure keeps the current id.
                    _id = InternalIdEncoder.Decode(value.Split('_')[1]);
                }
                catch { }
            }
        }

        [JsonProperty(PropertyName = "MapId", NullValueHandling = NullValueHandling.Ignore)]
        public int? MapId { get; set; }

        /// <summary>
        /// Has no Ignore setting, so a null name is written unless the serializer settings say
        /// otherwise.
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Not nullable, so it is always written, even at its default value.
        /// </summary>
        [JsonProperty(PropertyName = "Type", NullValueHandling = NullValueHandling.Ignore)]
        public ShapeGroupType Type { get; set; }

        [JsonProperty(PropertyName = "Collapsed", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Collapsed { get; set; }

        [JsonProperty(PropertyName = "Visible", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Visible { get; set; }

        [JsonProperty(PropertyName = "Label", NullValueHandling = NullValueHandling.Ignore)]
        public bool? ShowLabel { get; set; }

        [JsonProperty(PropertyName = "FillColor", NullValueHandling = NullValueHandling.Ignore)]
        public string FillColor { get; set; }

        [JsonProperty(PropertyName = "FillOpacity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? FillOpacity { get; set; }

        [JsonProperty(PropertyName = "BorderColor", NullValueHandling = NullValueHandling.Ignore)]
        public string BorderColor { get; set; }

        [JsonProperty(PropertyName = "BorderOpacity", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? BorderOpacity { get; set; }

        [JsonProperty(PropertyName = "BorderStroke", NullValueHandling = NullValueHandling.Ignore)]
        public int? BorderStroke { get; set; }

        /// <summary>
        /// Read as a string array or as column objects, each given a 1-based Ordinal. When
        /// serialized they are written as column objects under "Headers".
        /// </summary>
        [JsonProperty(PropertyName = "Headers", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(HeaderArrayOrColumnListConverter))]
        public List<Column> Columns { get; set; }

        [JsonProperty(PropertyName = "Shapes", NullValueHandling = NullValueHandling.Ignore)]
        public List<Shape> Shapes { get; set; }

        [JsonProperty(PropertyName = "Attribution", NullValueHandling = NullValueHandling.Ignore)]
        public Attribution Attribution { get; set; }

        /// <summary>
        /// Has a setter only and is ignored by JSON, so code fills it from stored text to populate
        /// Attribution.
        /// </summary>
        [JsonIgnore]
        public string JsonAttribution
        {
            set
            {
                try
                {
                    if (value != null)
                    {
                        // Escaped quotes (\") become plain quotes before parsing. A null value is
                        // skipped, and a parse failure is swallowed, so Attribution keeps its
                        // previous value in both cases.
                        Attribution = Newtonsoft.Json.JsonConvert.DeserializeObject<Attribution>(value.Replace("\\\"", "\""));
                    }
                }
                catch { }
            }
        }
    }
}
