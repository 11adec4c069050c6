using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class CheckUserDataModel
	{
		[JsonProperty("user")]
		public User User { get; set; }

		/// <summary>
		/// The session the password login starts (the Is3 check sends none).
		/// </summary>
		[JsonProperty("token")]
		public Is3IdToken Token { get; set; }
	}
}
