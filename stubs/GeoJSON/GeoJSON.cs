// Replacement of the GeoJSON.Net library (its FeatureCollection, Feature and geometry types):
// not the library itself. A GeoJSON document (RFC 7946) read by Json.NET fills these classes, so
// the counties the server sends arrive as a real FeatureCollection.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeoJSON.Net.Feature
{
    public class FeatureCollection
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "FeatureCollection";

        [JsonProperty("features")]
        public List<Feature> Features { get; set; } = new List<Feature>();
    }

    public class Feature
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "Feature";

        /// <summary>
        /// GeoJSON allows a string or a number; a number is read as its text.
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("geometry")]
        public GeoJSON.Net.Geometry.GeometryObject Geometry { get; set; }

        [JsonProperty("properties")]
        public Dictionary<string, object> Properties { get; set; }
    }
}

namespace GeoJSON.Net.Geometry
{
    /// <summary>
    /// A geometry of any GeoJSON type. Type names it ("Point", "Polygon", "MultiPolygon", ...);
    /// Coordinates holds its coordinate arrays as read, nested as deep as the type needs;
    /// Geometries holds the members of a "GeometryCollection".
    /// </summary>
    public class GeometryObject
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("coordinates", NullValueHandling = NullValueHandling.Ignore)]
        public JToken Coordinates { get; set; }

        [JsonProperty("geometries", NullValueHandling = NullValueHandling.Ignore)]
        public List<GeometryObject> Geometries { get; set; }
    }
}
