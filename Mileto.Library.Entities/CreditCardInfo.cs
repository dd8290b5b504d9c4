/*
 * Carries a card token, the name on the card and the billing country, state and zip. Each is
 * serialized under a lowercase JSON name; there is no card number field.
 */
using Newtonsoft.Json;

namespace Mileto.Library.Entities
{
    public class CreditCardInfo
    {
        [JsonProperty(PropertyName="token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName="cardname")]
        public string NameOnCard { get; set; }

        [JsonProperty(PropertyName="country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName="state")]
        public string State { get; set; }

        [JsonProperty(PropertyName="zipcode")]
        public string ZipCode { get; set; }
    }
}
