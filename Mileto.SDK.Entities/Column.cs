/*
 * Holds a column name that Json.NET writes under "Name", while Format stays out of the JSON.
 */
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Column
    {
        [JsonProperty("Name")]
        public string Name
        {
            get;
            set;
        }

        [JsonIgnore]
        public string Format { get; set; }

        /// <summary>
        /// With no parameterless constructor, Json.NET deserializes through this one, matching the
        /// name parameter to Name.
        /// </summary>
        public Column(string name)
        {
            Name = name;
        }
    }
}
