/*
 * Credit card list responses, one for CreditCard and one for StoreboxCreditCard, plus an empty
 * request type.
 */
using Newtonsoft.Json;
using GarvaVia.Model;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetCreditCardsResponse : BaseResponse<List<CreditCard>>
	{
		
	}

    public class GetStoreboxCreditCardsResponse : BaseResponse<List<StoreboxCreditCard>> 
	{

	}

    public class GetCreditCardsRequest
	{
		
	}
}
