using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarvaVia.DAL
{
	public class CheckPayoutBonusRequest
	{
	}

	/// <summary>
	/// An empty list means the payout may go ahead.
	/// </summary>
	public class CheckPayoutBonusResponse : BaseResponse<List<ErrorPayout>>
	{

	}

	/// <summary>
	/// Code 1031 is a missing payout account, 1033 and 1034 missing additional info.
	/// </summary>
	public class ErrorPayout
	{
		[JsonProperty("code")]
		public int Code { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }
	}
}
