/*
 * Request with the new password; the reply is the bare envelope.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class ChangePasswordRequest
	{
		public string NewPassword { get; set; }
	}

	public class ChangePasswordResponse : BaseResponse
	{

	}
}
