/*
 * Profile response whose data is an Is3User, beside the base fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class Is3GetProfileResponse : BaseResponse<Is3User>
	{
	}
}
