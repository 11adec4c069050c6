/*
 * User data sent to an identity check, mapped to snake_case JSON keys; the token property goes out
 * under is3_id.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class Is3CheckUserDataRequest
	{
		[JsonProperty("is3_id")]
		public string IdToken { get; set; }

		[JsonProperty("mobile")]
		public string Mobile { get; set; }

		[JsonProperty("mobile_verified")]
		public bool MobileVerified { get; set; }

		[JsonProperty("birthdate")]
		public string Birthdate { get; set; }


		[JsonProperty("first_name")]
		public string FirstName { get; set; }

		[JsonProperty("last_name")]
		public string LastName { get; set; }

		[JsonProperty("email")]
		public string Email { get; set; }

		[JsonProperty("email_verified")]
		public bool EmailVerified { get; set; }

		[JsonProperty("preferred_username")]
		public string PreferredUserName { get; set; }

		/// <summary>
		/// Both verification flags start false, the bool default, so they are sent as false unless
		/// a caller sets them.
		/// </summary>
		public Is3CheckUserDataRequest()
		{
			MobileVerified = false;
			EmailVerified = false;
		}
	}
}
