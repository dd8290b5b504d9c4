/*
 * Represents a user in opt-in JSON, so Password, Salt, IsActive and the email flags stay out of
 * the serialized form. Id maps an empty Guid to null and back, which lets the Ignore setting omit
 * an unset Id. Role and the preferred distance unit serialize as enum names.
 */
using Mileto.Library.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Mileto.Library.Entities
{
    [JsonObject(MemberSerialization.OptIn)]
    public class User
    {
        private Guid _id;

        [JsonProperty("Object", Order = -100)]
        public string ObjectType
        {
            get { return "user"; }
        }

        [JsonProperty("Id", Order = -99, NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Id
        {
            get
            {
                // Guid.Empty stands for no id, so a new user writes no Id field.
                if (_id == Guid.Empty)
                    return null;

                return _id;
            }
            // Assigning null stores Guid.Empty, which reads back as null; assigning Guid.Empty
            // also reads back as null.
            set { _id = value == null ? Guid.Empty : value.Value; }
        }

        [JsonProperty("Email", Order = -98)]
        public string Email { get; set; }

        [JsonProperty("Name", Order = -97)]
        public string Name { get; set; }

        [JsonProperty("Role", Order = -96)]
        [JsonConverter(typeof(StringEnumConverter))]
        public UserRole Role { get; set; }

        /// <summary>
        /// NullValueHandling has no effect on a non-nullable bool, so false is still written.
        /// </summary>
        [JsonProperty("CanAccessFinance", Order = -95, NullValueHandling = NullValueHandling.Ignore)]
        public bool CanAccessFinance { get; set; }

        [JsonIgnore]
        public bool HasVerifiedEmail { get; set; }

        [JsonProperty("PreferredDistanceUnit", Order = -94)]
        [JsonConverter(typeof(StringEnumConverter))]
        public DistanceUnit PreferredDistanceUnit { get; set; }

        [JsonIgnore]
        public string Password { get; set; }

        [JsonIgnore]
        public int Salt { get; set; }

        [JsonIgnore]
        public bool HasNewsLetterSubscription { get; set; }

        [JsonIgnore]
        public bool IsActive { get; set; }

        [JsonProperty("DateCreated", Order = -93, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? CreatedOn { get; set; }

        [JsonProperty("DateModified", Order = -92, NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? LastModified { get; set; }
    }
}
