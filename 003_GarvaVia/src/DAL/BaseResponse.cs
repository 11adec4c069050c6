using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	/// <summary>
	/// The envelope of every answer of the app's server: {"success", "error", "data"}. Error is
	/// null when the call succeeded.
	/// </summary>
	public class BaseResponse
	{
		[JsonProperty("success")]
		public bool Success { get; set; }

		[JsonProperty("error")]
		public ResponseError Error { get; set; }
	}

	public class BaseResponse<T> : BaseResponse
	{
		[JsonProperty("data")]
		public T Data { get; set; }
	}

	public class ResponseError
	{
		[JsonProperty("code")]
		public int Code { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }
	}
}
