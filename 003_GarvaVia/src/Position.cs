namespace GarvaVia
{
    /// <summary>
    /// A stored location. The names are spelled as the JSON "position" object spells its keys.
    /// </summary>
    public class Position : BaseEntity
    {
        private double _latitute;
        private double _longtitute;

        public double Latitute
        {
            get { return _latitute; }
            set { Set(() => Latitute, ref _latitute, value); }
        }

        public double Longtitute
        {
            get { return _longtitute; }
            set { Set(() => Longtitute, ref _longtitute, value); }
        }
    }
}
