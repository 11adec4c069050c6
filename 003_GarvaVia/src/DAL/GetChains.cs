using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class GetChainsResponse : BaseResponse<List<Chain>>
	{

	}

	/// <summary>
	/// Payload is the stores of one chain.
	/// </summary>
	public class GetStoreChainsResponse : BaseResponse<List<Store>>
	{

	}
}
