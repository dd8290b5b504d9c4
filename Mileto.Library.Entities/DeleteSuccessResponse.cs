/*
 * JSON reply for a delete: Id, Deleted and Message are written in that order, and a null Id or
 * Message is still written as null.
 */
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
    public class DeleteSuccessResponse
    {
        [JsonProperty(PropertyName = "Id", Order = -100)]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "Deleted", Order = -99)]
        public bool Deleted { get; set; }
        [JsonProperty(PropertyName = "Message", Order = -97)]
        public string Message { get; set; }
    }
}
