namespace GarvaVia.Model
{
    /// <summary>
    /// The parts of a Leg in DirectionsResponse; as there, the property names are the JSON keys.
    /// </summary>
    public class Start_Location
    {
        public float lat { get; set; }
        public float lng { get; set; }
    }

    public class End_Location
    {
        public float lat { get; set; }
        public float lng { get; set; }
    }

    public class Step
    {
        public Distance distance { get; set; }
        public Duration duration { get; set; }
        public End_Location end_location { get; set; }
        public string html_instructions { get; set; }
        public Overview_Polyline polyline { get; set; }
        public Start_Location start_location { get; set; }
        public string travel_mode { get; set; }
    }
}
