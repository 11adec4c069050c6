/*
 * Turns a method path, an HTTP verb and an optional body into a BaseResponse-derived result.
 * Invoke builds the HttpRequestMessage and Send does the sending and parsing. The Implement
 * methods block on Invoke's task. Subclasses change the URI, the client and the success parsing
 * through the three virtual hooks.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace GarvaVia.DAL
{
    /// <summary>
    /// Sends a request to CreateRequestUri(method) and parses the answer into TResponse. A failed
    /// call never throws: a non-2xx answer is parsed as the envelope when it carries an error,
    /// otherwise Error holds the HTTP status and reason; a call that gets no answer has Code 0.
    /// </summary>
    public class BaseJsonServiceManager
    {
        /// <summary>
        /// By default the path is used unchanged, so the base class alone needs absolute URLs.
        /// </summary>
        protected virtual string CreateRequestUri(string method)
        {
            return method;
        }

        protected virtual HttpClient GetHttpClient()
        {
            return BaseApp<User>.Instance.GetHttpClient();
        }

        /// <summary>
        /// The new() constraint lets overrides build an empty response before they fill it.
        /// </summary>
        protected virtual TResponse DeserializeResponse<TResponse>(string responseString) where TResponse : new()
        {
            return JsonConvert.DeserializeObject<TResponse>(responseString);
        }

        public TResponse ImplementGetResponse<TResponse>(string method) where TResponse : BaseResponse, new()
        {
            // Only exceptions raised inside Send become a response. An exception while the request
            // is built in Invoke reaches the caller.
            return Invoke<TResponse>(method, HttpMethod.Get).Result;
        }

        /// <summary>
        /// Synchronous POST of request as its JSON body.
        /// </summary>
        public TResponse ImplementPostResponse<TResponse>(string method, object request) where TResponse : BaseResponse, new()
        {
            return Invoke<TResponse>(method, HttpMethod.Post, request).Result;
        }

        public Task<TResponse> Invoke<TResponse>(string method, HttpMethod httpMethod) where TResponse : BaseResponse, new()
        {
            return Invoke<TResponse>(method, httpMethod, null);
        }

        public Task<TResponse> Invoke<TResponse>(string method, HttpMethod httpMethod, object request) where TResponse : BaseResponse, new()
        {
            var httpRequest = new HttpRequestMessage(httpMethod, CreateRequestUri(method));
            if (request != null)
            {
                // The body is serialized with Json.NET's default settings, so a property without
                // JsonProperty is sent under its own name, such as CardNumber.
                httpRequest.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            }
            return Send<TResponse>(httpRequest);
        }

        protected async Task<TResponse> Send<TResponse>(HttpRequestMessage httpRequest) where TResponse : BaseResponse, new()
        {
            try
            {
                HttpResponseMessage httpResponse = await GetHttpClient().SendAsync(httpRequest);
                string content = await httpResponse.Content.ReadAsStringAsync();
                if (httpResponse.IsSuccessStatusCode)
                {
                    // A malformed 2xx body throws JsonException, which lands in the outer catch
                    // with Code 0.
                    return DeserializeResponse<TResponse>(content);
                }

                TResponse response = null;
                try
                {
                    // The error path skips the DeserializeResponse hook. A non-JSON body, such as
                    // an HTML error page, leaves response null.
                    response = JsonConvert.DeserializeObject<TResponse>(content);
                }
                catch (JsonException)
                {
                }
                // A body such as {"success":false} has no error object, so it falls through to the
                // status.
                if (response?.Error != null)
                {
                    return response;
                }
                // Example: status 503 with reason "Service Unavailable" gives Code 503 and that
                // reason as Message.
                return new TResponse { Success = false, Error = new ResponseError { Code = (int)httpResponse.StatusCode, Message = httpResponse.ReasonPhrase } };
            }
            catch (Exception ex)
            {
                return new TResponse { Success = false, Error = new ResponseError { Code = 0, Message = ex.Message } };
            }
        }
    }
}
