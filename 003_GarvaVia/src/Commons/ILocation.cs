/*
 * Contract for objects with settable latitude and longitude and a read-only title.
 */
namespace GarvaVia.Commons
{
	public interface ILocation
	{
		double Latitude { get; set; }
		double Longitude { get; set; }

		string LocationTitle { get; }
	}
}
