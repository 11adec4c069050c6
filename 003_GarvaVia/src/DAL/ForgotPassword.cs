using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// Username is the member's e-mail address.
	/// </summary>
	public class ForgotPasswordRequest
	{
		public string Username { get; set; }
	}

	public class ForgotPasswordResponse : BaseResponse
	{

	}
}
