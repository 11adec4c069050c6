using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	/// <summary>
	/// Derives from List, so the body is a JSON array holding the member's full set of cards.
	/// </summary>
	public class SaveCreditCardRequest : List<CreditCard>
	{

	}

	/// <summary>
	/// Data is the saved list; on failure its items carry the ErrorMessage of each card.
	/// </summary>
	public class SaveCreditCardResponse : BaseResponse<List<CreditCard>>
	{

	}
}
