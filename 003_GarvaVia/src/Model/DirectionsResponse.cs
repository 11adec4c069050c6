/*
 * Data classes that mirror a directions JSON reply. The reply has a status, geocoded waypoints and
 * routes, and each route holds bounds, an encoded overview polyline and legs with distance,
 * duration and endpoint addresses. Property names use the reply's own lowercase, underscored keys,
 * so they map to the JSON fields by name.
 */
namespace GarvaVia.Model
{
    public class DirectionsResponse
    {
        public Geocoded_Waypoints[] geocoded_waypoints { get; set; }
        public Route[] routes { get; set; }
        public string status { get; set; }
    }

    public class Geocoded_Waypoints
    {
        public string geocoder_status { get; set; }
        public string place_id { get; set; }
        public string[] types { get; set; }
    }

    public class Route
    {
        public Bounds bounds { get; set; }
        public string copyrights { get; set; }
        public Leg[] legs { get; set; }
        public Overview_Polyline overview_polyline { get; set; }
        public string summary { get; set; }
        /// <summary>
        /// Typed as object arrays, so any element shape in the reply is accepted without a
        /// dedicated class.
        /// </summary>
        public object[] warnings { get; set; }
        public object[] waypoint_order { get; set; }
    }

    public class Bounds
    {
        public Northeast northeast { get; set; }
        public Southwest southwest { get; set; }
    }

    public class Northeast
    {
        /// <summary>
        /// Coordinates are floats, which keep only about seven significant digits.
        /// </summary>
        public float lat { get; set; }
        public float lng { get; set; }
    }

    public class Southwest
    {
        /// <summary>
        /// Same shape as Northeast, kept as a separate class for the other corner of the bounds.
        /// </summary>
        public float lat { get; set; }
        public float lng { get; set; }
    }

    public class Overview_Polyline
    {
        public string points { get; set; }
    }

    public class Leg
    {
        public Distance distance { get; set; }
        public Duration duration { get; set; }
        public string end_address { get; set; }
        public End_Location end_location { get; set; }
        public string start_address { get; set; }
        public Start_Location start_location { get; set; }
        public Step[] steps { get; set; }
        public object[] via_waypoint { get; set; }
    }

    public class Distance
    {
        public string text { get; set; }
        /// <summary>
        /// The numeric amount is an int and the display string is in text; the two are filled
        /// independently.
        /// </summary>
        public int value { get; set; }
    }

    public class Duration
    {
        public string text { get; set; }
        public int value { get; set; }
    }

}
