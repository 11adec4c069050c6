/*
 * Envelope whose data is a GeoJSON FeatureCollection, read with GeoJSON.Net types.
 */
using GeoJSON.Net.Feature;

namespace GarvaVia.DAL
{
	public class GetCountyGeoJsonResponse : BaseResponse<FeatureCollection>
	{

	}
}
