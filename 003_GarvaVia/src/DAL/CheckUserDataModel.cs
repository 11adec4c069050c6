using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class CheckUserDataModel
	{
		[JsonProperty("user")]
		public User User { get; set; }
	}
}
