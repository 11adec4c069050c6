/*
 * Paged product request and its response, whose data holds a product list and a latest-date stamp
 * read from the products and latestdate JSON keys.
 */
using Newtonsoft.Json;
using SQLite;
using System;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetProductsRequest
	{
		public int OrderBy { get; set; }
		public int PageIndex { get; set; }
		public int NumerOfProducts { get; set; }
	}

	public class GetProductsResponse : BaseResponse<ProductListData>
	{

	}
	

	public class ProductListData
	{
		[JsonProperty("products")]
		public List<ProductItem> Products { get; set; }

		/// <summary>
		/// SQLite-net's Ignore keeps this property out of table mapping, while JSON still fills it.
		/// </summary>
		[Ignore]
		[JsonProperty("latestdate")]
		public LatestDate LatestDate { get; set; }
	}

	public class LatestDate {
		[JsonProperty("date")]
		public DateTime Date { get; set; }
	}

}
