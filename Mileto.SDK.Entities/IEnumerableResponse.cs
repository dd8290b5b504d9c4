using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.SDK.Entities
{
    /// <summary>
    /// Wrapper around Enumerable
    /// Used for sending <code>n</code> number of objects of type <code>T</code>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IEnumerableResponse<T>
    {
        public IEnumerableResponse()
        {
        }

        public IEnumerableResponse(IEnumerable<T> t)
        {
            Data = t;
        }

        /// <summary>
        /// Read-only and always "list"; any incoming value is not stored when reading.
        /// </summary>
        [JsonProperty("object", Order = -100)]
        public string ObjectType => "list";

        /// <summary>
        /// Defaults to false when the field is absent.
        /// </summary>
        [JsonProperty("has_more", Order = -2)]
        public bool HasMore { get; set; }

        [JsonProperty("data", Order = 1)]
        public IEnumerable<T> Data { get; set; }
    }
}
