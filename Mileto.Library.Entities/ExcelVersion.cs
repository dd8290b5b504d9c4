/*
 * Pairs a Guid id with a version string. The negative Order values put both ahead of properties
 * with the default order. Id, being a non-nullable Guid, is always written.
 */
using Newtonsoft.Json;
using System;

namespace Mileto.Library.Entities
{
    public class ExcelVersion
    {
        [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Ignore, Order = -100)]
        public Guid Id { get; set; }

        [JsonProperty(PropertyName = "Version", NullValueHandling = NullValueHandling.Ignore, Order = -99)]
        public string Version { get; set; }
    }
}
