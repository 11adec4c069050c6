using System;
using System.Collections.Generic;
using System.Net.Http;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Messenger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The Is3 sign-in screen's part: on OpenLoginActivityMessage it asks Credentials for username
    /// and password, gets the tokens from Is3Config.TOKEN_ENDPOINT (password grant) and sends
    /// OnLoginCompleteMessage with them. A refused sign-in is shown as a dialog.
    /// </summary>
    public class LoginScreen
    {
        public Func<(string UserName, string Password)> Credentials { get; set; }

        public LoginScreen()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<OpenLoginActivityMessage>(this, message => SignIn());
        }

        private async void SignIn()
        {
            var (userName, password) = Credentials();
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = userName,
                ["password"] = password,
                ["client_id"] = Is3Config.CLIENT_ID,
                ["client_secret"] = Is3Config.CLIENT_SECRET,
                ["scope"] = "openid profile offline_access"
            });
            HttpResponseMessage response = await App.Instance.GetHttpClient().PostAsync(Is3Config.TOKEN_ENDPOINT, form);
            string body = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode)
            {
                await ServiceLocator.Current.GetInstance<IDialogService>().ShowError((string)JObject.Parse(body)["error"], "Logg inn", null, null);
                return;
            }
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new OnLoginCompleteMessage(JsonConvert.DeserializeObject<Dictionary<string, string>>(body)));
        }
    }
}
