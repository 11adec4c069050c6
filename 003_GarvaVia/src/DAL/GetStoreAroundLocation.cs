/*
 * Store search around a latitude and longitude, with sort key and category id, returning a list of
 * Store.
 */
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetStoreAroundLocationRequest
	{
		public double Lat { get; set; }
		public double Long { get; set; }
		public int OrderBy { get; set; }
        public string CategoryId { get; set; }
	}

	public class GetStoreAroundLocationResponse : BaseResponse<List<Store>>
	{
		
	}
}
