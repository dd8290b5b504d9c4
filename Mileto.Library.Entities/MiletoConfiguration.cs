/*
 * Defines a configuration section with an optional boolean remoteOnly attribute and a child
 * geocodeSequence element. That element carries one string value, which defaults to "Mileto" when
 * the attribute is absent.
 */
using System.Configuration;

namespace Mileto.Library.Entities
{
    public class MiletoConfiguration : ConfigurationSection
    {
        /// <summary>
        /// The default is the string "false", which the configuration system converts to bool, so
        /// an omitted attribute reads as false.
        /// </summary>
        [ConfigurationProperty("remoteOnly", IsRequired = false, DefaultValue="false")]
        public bool RemoteOnly
        {
            get 
            {
                return (bool)(base["remoteOnly"]);
            }
            set
            {
                base["remoteOnly"] = value;
            }
        }

        /// <summary>
        /// The configuration system supplies an instance even when the element is absent from the
        /// file, so Value then returns its default.
        /// </summary>
        [ConfigurationProperty("geocodeSequence")]
        public GeocodeSequenceElement GeocodeSequence
        {
            get
            {
                return (GeocodeSequenceElement)(base["geocodeSequence"]);
            }
            set
            {
                base["geocodeSequence"] = value;
            }
        }
    }

    public class GeocodeSequenceElement : ConfigurationElement
    {
        /// <summary>
        /// Required, yet also given a default that is returned when the child element is not
        /// written.
        /// </summary>
        [ConfigurationProperty("value", IsRequired = true, DefaultValue = "Mileto")]
        public string Value
        {
            get
            {
                return (string)(base["value"]);
            }
            set
            {
                base["value"] = value;
            }
        }
    }
}
