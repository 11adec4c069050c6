namespace GarvaVia
{
    /// <summary>
    /// The location the member picked by hand; only one row is kept.
    /// </summary>
    public class LocationPicker : BaseEntity
    {
        private double _lat;
        private double _long;

        public double Lat
        {
            get { return _lat; }
            set { Set(() => Lat, ref _lat, value); }
        }

        public double Long
        {
            get { return _long; }
            set { Set(() => Long, ref _long, value); }
        }
    }
}
