using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class LoginRequest
	{
		public string Username { get; set; }
		public string Password { get; set; }
		public string DeviceId { get; set; }
	}

	/// <summary>
	/// Data holds the user, as in the Is3 check of the user data.
	/// </summary>
	public class LoginResponse : BaseResponse<CheckUserDataModel>
	{

	}
}
