using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// Reply to the password update: the envelope with no data payload.
	/// </summary>
	public class UpdatePasswordResponse : BaseResponse
	{

	}
}
