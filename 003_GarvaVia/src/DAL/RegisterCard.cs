/*
 * Card registration request fields with their JSON keys, and a response returning the resulting
 * User.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class RegisterCardRequest
	{
		[JsonProperty("MemberId")]
		public string MemberId { get; set; }

		[JsonProperty("membershipcardnumber")]
		public string MembershipCardNumber { get; set; }

		[JsonProperty("membernumber")]
		public string MemberNumber { get; set; }

		/// <summary>
		/// Username is sent under the email key, while MemberId keeps its capitalised key.
		/// </summary>
		[JsonProperty("email")]
		public string Username { get; set; }

		[JsonProperty("password")]
		public string Password { get; set; }

		[JsonProperty("phone")]
		public string Phone { get; set; }

		[JsonProperty("postcode")]
		public string PostCode { get; set; }
	}

	public class RegisterCardResponse : BaseResponse<User>
	{
		
	}
}
