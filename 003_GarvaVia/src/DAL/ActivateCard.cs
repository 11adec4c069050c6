/*
 * The request and the bare reply envelope for activating a member card. The request properties
 * have no JsonProperty, so their own names are used in the JSON.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class ActivateCardRequest
	{
		public string CardNumber { get; set; }
		public string MemberNumber { get; set; }
		public string PostalCode { get; set; }
	}

	public class ActivateCardResponse : BaseResponse
	{

	}
}
