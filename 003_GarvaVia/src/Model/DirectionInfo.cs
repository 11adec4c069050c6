/*
 * Holds a route's total distance and total time as two doubles.
 */
namespace GarvaVia.Model
{
    public class DirectionInfo
    {
        public double TotalDistance { get; set; }
        public double TotalTime { get; set; }

    }
}
