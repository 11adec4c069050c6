namespace GarvaVia.Model
{
    /// <summary>
    /// A stored county; the counties' shapes come as GeoJSON (UserManager.GetCountyGeoJson).
    /// </summary>
    public class County : BaseAutoIncrease
    {
    }
}
