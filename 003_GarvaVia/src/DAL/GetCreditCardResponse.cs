/*
 * Response whose data is a single CreditCard, beside the base fields.
 */
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class GetCreditCardResponse : BaseResponse<CreditCard>
	{
		
	}
}
