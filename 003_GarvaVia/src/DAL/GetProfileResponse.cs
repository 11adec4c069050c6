/*
 * Profile response whose data is a User, beside the base fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetProfileResponse : BaseResponse<User>
	{
		
	}
}
