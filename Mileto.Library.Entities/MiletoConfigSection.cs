/*
 * Defines a configuration section whose unnamed default collection holds geocode source elements.
 * Each element has a required name, which is its key, and a required integer order. The elements
 * appear directly under the section in the default collection's add syntax.
 */
using System.Configuration;

namespace Mileto.Library.Entities
{
    public class MiletoConfigSection : ConfigurationSection
    {
        /// <summary>
        /// The empty name makes this the default collection, so its elements sit directly under the
        /// section tag.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        public GeocodeSourceCollection Sources
        {
            get
            {
                return ((GeocodeSourceCollection)(base[""]));
            }
            set
            {
                base[""] = value;
            }
        }
    }

    public class GeocodeSourceCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Called by the configuration system for each element it reads into the collection.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new GeocodeSourceElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Keys elements by name, so lookups in the collection go by the "name" attribute.
            return ((GeocodeSourceElement)element).Name;
        }
    }

    public class GeocodeSourceElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return ((string)(base["name"])); }
            set { base["name"] = value; }
        }

        /// <summary>
        /// Required, and typed int, so a non-numeric value fails when the configuration is read.
        /// </summary>
        [ConfigurationProperty("order", IsRequired = true)]
        public int Order
        {
            get { return ((int)(base["order"])); }
            set { base["order"] = value; }
        }
    }
}
