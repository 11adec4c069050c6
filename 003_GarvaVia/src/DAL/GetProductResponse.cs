/*
 * Response whose data is a single ProductItem, beside the base fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetProductResponse : BaseResponse<ProductItem>
	{
		
	}
}
