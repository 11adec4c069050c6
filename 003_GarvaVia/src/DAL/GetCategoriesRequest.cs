/*
 * Category request parameters: integer OrderBy, PageIndex and NumerOfProducts.
 */
using Newtonsoft.Json;
using SQLite;

namespace GarvaVia.DAL
{
	public class GetCategoriesRequest
	{
		public int OrderBy { get; set; }
		public int PageIndex { get; set; }
		public int NumerOfProducts { get; set; }
	}
}
