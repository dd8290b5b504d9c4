/*
 * Serializable account record whose JSON shape comes from Newtonsoft attributes. An Object field
 * fixed to "account" comes first, then Id, Company, CreditCard, AutoRenew, Status and DateCreated
 * follow in ascending Order values. StripeId, HasManualPayment, HasMultipleUser and OnTrial carry
 * JsonIgnore, so they stay in memory and never appear in the output.
 */
using Newtonsoft.Json;
using System;

namespace Mileto.Library.Entities
{
    public class Account
    {
        [JsonProperty(PropertyName = "Object", Order = -100)]
        public String ObjectType { get { return "account"; } }
        [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Ignore, Order = -99)]
        public Guid Id { get; set; }
        [JsonProperty(PropertyName = "Company", Order = -99)]
        public String Company { get; set; }
        [JsonIgnore]
        public String StripeId { get; set; }
        [JsonProperty(PropertyName = "CreditCard", NullValueHandling = NullValueHandling.Ignore, Order = -98)]
        public String CreditCard { get; set; }
        [JsonIgnore]
        public Boolean HasManualPayment { get; set; }
        [JsonProperty(PropertyName = "AutoRenew", NullValueHandling = NullValueHandling.Ignore, Order = -97)]
        public Boolean AutoRenew { get; set; }
        [JsonIgnore]
        public Boolean HasMultipleUser { get; set; }
        [JsonProperty(PropertyName = "Status", NullValueHandling = NullValueHandling.Ignore, Order = -96)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AccountStatus Status { get; set; }
        [JsonIgnore]
        public Boolean OnTrial { get; set; }
        [JsonProperty(PropertyName = "DateCreated", NullValueHandling = NullValueHandling.Ignore, Order = -93)]
        public DateTime DateCreated { get; set; }
    }

}
