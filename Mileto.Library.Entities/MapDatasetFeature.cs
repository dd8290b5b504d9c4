using System;

namespace Mileto.Library.Entities
{
    /// <summary>
    /// This object contains the descriptive attributes for a feature on a map or dataset.
    /// </summary>
    public class MapDatasetFeature
    {
        /// <summary>
        /// Get or set the Type value of this feature.
        /// </summary>
        public MapDatasetFeatureType Type { get; set; }

        /// <summary>
        /// Get or set an application-defined ID for this object.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Get or set the Map Id where this feature is applied.
        /// </summary>
        public int MapId { get; set; }

        /// <summary>
        /// Get or set the feature identifier.
        /// </summary>
        public string Ordinals { get; set; }


        /// <summary>
        /// Initializes a new MapDatasetFeature object.
        /// </summary>
        public MapDatasetFeature()
        {
            // Id and MapId start at -1 as a sentinel. Ordinals starts empty instead of null, so it
            // can be used without a null check.
            Type = MapDatasetFeatureType.Default;
            Id = -1;
            MapId = -1;
            Ordinals = "";
        }
    }
}
