/*
 * Card activation request for an identity id, email and birthdate; Mobile is serialized under the
 * phone key.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class Is3ActivateCardRequest
    {
		[JsonProperty("is3id")]
        public string Is3Id { get; set; }

		[JsonProperty("email")]
		public string Email { get; set; }

		[JsonProperty("phone")]
		public string Mobile { get; set; }

		[JsonProperty("birthdate")]
		public string Birthdate { get; set; }
	}
}
