/*
 * Response whose data is a single Store, beside the base fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetStoreResponse : BaseResponse<Store>
	{
		
	}
}
