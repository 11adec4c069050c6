/*
 * Campaign fetch request with an offer-campaign flag; the response wraps a Campaign list.
 */
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetCampaignsRequest
	{
		public bool IsOfferCampaign { get; set; }
	}

	public class GetCampaignsResponse : BaseResponse<List<Campaign>>
	{
		
	}
}
