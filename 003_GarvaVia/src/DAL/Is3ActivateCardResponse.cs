/*
 * Card activation response whose data is the resulting User.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class Is3ActivateCardResponse : BaseResponse<User>
	{

	}
}
