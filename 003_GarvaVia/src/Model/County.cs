namespace GarvaVia.Model
{
    /// <summary>
    /// A stored county; the counties' shapes come as GeoJSON (UserManager.GetCountyGeoJson).
    /// </summary>
    public class County : BaseAutoIncrease
    {
        /// <summary>
        /// The county's GeoJSON feature as text.
        /// </summary>
        public string Feature { get; set; }
    }
}
