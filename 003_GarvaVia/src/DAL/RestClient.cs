/*
 * Sends one synchronous HTTP request with HttpWebRequest and returns the response body as text.
 * Callers set endpoint, method, headers and body through the constructors or properties, then call
 * MakeRequest, which blocks on the async calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Net.Http;
using Newtonsoft;
using Newtonsoft.Json;

namespace GarvaVia.DAL
{
	public class RestClient
	{
		public string EndPoint { get; set; }
		public HttpMethod Method { get; set; }
		public string ContentType { get; set; }
		public string PostData { get; set; }
		public Dictionary<String, String> Headers { get; set; }

		/// <summary>
		/// Every constructor defaults to GET, a JSON content type, an empty body and no headers.
		/// </summary>
		public RestClient()
		{
			EndPoint = "";
			Method = HttpMethod.Get;
			ContentType = "application/json";
			PostData = "";
			Headers = new Dictionary<String, String>();
		}
		public RestClient(string endpoint)
		{
			EndPoint = endpoint;
			Method = HttpMethod.Get;
			ContentType = "application/json";
			PostData = "";
            Headers = new Dictionary<String, String>();
		}

		public RestClient(string endpoint, HttpMethod method)
		{
			EndPoint = endpoint;
			Method = method;
			ContentType = "application/json";
			PostData = "";
            Headers = new Dictionary<String, String>();
        }

        public RestClient(string endpoint, HttpMethod method, string postData)
        {
            EndPoint = endpoint;
            Method = method;
            ContentType = "application/json";
			PostData = postData;
            Headers = new Dictionary<String, String>();
        }

        public string MakeRequest()
		{
			return MakeRequest("");
		}

		public string MakeRequest(string parameters)
		{
			var request = WebRequest.CreateHttp(EndPoint + parameters);
			request.Method = Method.ToString();
            
			foreach(var item in Headers)
				request.Headers[item.Key] = item.Value;

			request.ContentType = ContentType;

			// A body is written only for POST with non-empty PostData; PUT or DELETE send none.
			if(!string.IsNullOrEmpty(PostData) && Method == HttpMethod.Post)
			{
				byte[] bytes = Encoding.UTF8.GetBytes(PostData);

				using (var newStream = request.GetRequestStreamAsync().Result)
				{
					newStream.Write(bytes, 0, bytes.Length);
				}
			}

			var responseValue = string.Empty;

			// HttpWebRequest throws WebException for error statuses, and Result wraps it in
			// AggregateException; the check below also rejects other successes such as 201 or 204.
			using (var response = (HttpWebResponse)request.GetResponseAsync().Result)
			{
				if (response.StatusCode != HttpStatusCode.OK)
				{
					var message = String.Format("Request failed. Received HTTP {0}",
												response.StatusCode);
					throw new Exception(message);
				}

				// grab the response
				using (var responseStream = response.GetResponseStream())
				{
					// A null stream leaves the result as an empty string.
					if (responseStream != null)
						using (var reader = new StreamReader(responseStream))
						{
							responseValue = reader.ReadToEnd();
						}
				}
			}

			return responseValue;
		}
	}
}
