/*
 * JSON reply for a successful authentication: authenticated is always true, and redirectTo is left
 * out when null.
 */
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
    public class AuthenticateSuccessResponse
    {
        [JsonProperty(PropertyName = "authenticated")]
        public bool Authenticated { get { return true; } }
        [JsonProperty(PropertyName = "redirectTo", NullValueHandling = NullValueHandling.Ignore)]
        public string RedirectTo { get; set; }
    }
}
