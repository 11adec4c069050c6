using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// Payload is the user as the server saved it.
	/// </summary>
	public class UpdateProfileResponse : BaseResponse<User>
	{

	}
}
