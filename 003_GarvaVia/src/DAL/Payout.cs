using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// Has no fields, so it serializes as an empty JSON object.
	/// </summary>
	public class PayoutRequest
	{
	}

	public class PayoutResponse : BaseResponse<User>
	{
	
	}
}
