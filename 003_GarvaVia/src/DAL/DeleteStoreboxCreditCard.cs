using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// StoreboxServiceManager does not read the reply body and sets Success itself.
	/// </summary>
	public class DeleteStoreboxCreditCardResponse : BaseResponse
	{

	}
}
