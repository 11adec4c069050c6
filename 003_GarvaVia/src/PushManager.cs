/*
 * Sends the device's push notification settings to the backend. UpdatePushMessage passes the on or
 * off choice with the current device id through ServiceManager on a worker thread.
 * CallRegisterService builds its own JSON POST to the device/register endpoint, using the shared
 * HttpClient and the company header.
 */
using System;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Text;
using GarvaVia.DAL;
using GarvaVia.Model;

namespace GarvaVia
{
	public class PushManager : BaseManager
	{

        public Task<UpdatePushNotificationResponse> UpdatePushMessage(bool isOn)
        {
            return Task.Run(() => { 
                UpdatePushNotificationRequest request = new UpdatePushNotificationRequest()
                {
                    PushMSGAllowed = isOn,
                    DeviceId = App.DeviceInfo.DeviceId
                };
                return ServiceManager.UpdatePushNotification(request);
            });
        }

        public async Task CallRegisterService(string registrationId, string deviceId)
        {
            
			RegisterPushNotificationRequest request = new RegisterPushNotificationRequest
			{
				DeviceId = deviceId,
				RegistrationId = registrationId
			};
			// Serialization runs before the try block, so only failures from the HTTP steps are
			// caught below.
			string postData = JsonConvert.SerializeObject(request);
			try
			{
				HttpClient httpClient = BaseApp<User>.Instance.GetHttpClient();
				var httpRequest = new HttpRequestMessage(HttpMethod.Post, string.Format(ServiceConfig.CurrentServiceUrl, "device/register"));
				httpRequest.Headers.Add("auth-key", "YOUR_AUTH_KEY");
				httpRequest.Headers.Add("bblid", StringConstants.CompanyId);
				httpRequest.Content = new StringContent(postData, Encoding.UTF8, "application/json");
				httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
				HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequest);
				string content = await httpResponseMessage.Content.ReadAsStringAsync();
				if (httpResponseMessage != null)
				{
					content.Contains("success");	

				}
			}
			catch (Exception ex)
			{
				// Any send or read failure is reported with the request JSON and the error message
				// and then swallowed. Callers therefore never see an exception from the network
				// call, and they get no success result either.
				GarvaVia.ErrorHandler.Instance.Report(this, ex, new System.Collections.Generic.Dictionary<string, string>
				{
					{
						"Request",
						postData
					},
					{
						"Error",
						ex.Message
					}
				});
			}
        }
	}
}
