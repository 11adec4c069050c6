/*
 * Payout request with username and amount under lowercase JSON keys; the response returns a User.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class PayoutRequest
	{
		[JsonProperty("username")]
		public string Username { get; set; }

		[JsonProperty("amount")]
		public double Amount { get; set; }
	}

	public class PayoutResponse : BaseResponse<User>
	{
	
	}
}
