/*
 * Generic list envelope, serialized as an object value of "list", then has_more, then data,
 * following ascending Order.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
    public class IEnumerableResponse<T>
    {
        [JsonProperty(PropertyName = "object", Order = -100)]
        public string ObjectType { get { return "list"; } }
        [JsonProperty(PropertyName = "has_more", Order = -2)]
        public bool HasMore { get; set; }
        [JsonProperty(PropertyName = "data", Order = 1)]
        public IEnumerable<T> Data { get; set; }
        public IEnumerableResponse() { }
        /// <summary>
        /// Sets only Data, so HasMore stays false unless the caller sets it; the empty constructor
        /// leaves Data null, which is written as null.
        /// </summary>
        public IEnumerableResponse(IEnumerable<T> t)
        {
            Data = t;
        }
    }

}
