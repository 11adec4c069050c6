/*
 * Two location states: GPS 0 and NoGPS 1.
 */
namespace GarvaVia
{
	public enum LocationService
	{
		GPS,
		NoGPS
	}
}
