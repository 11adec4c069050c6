using System;
using System.Collections.Generic;
using System.Net.Http;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Messenger;
using GarvaVia.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The Is3 sign-in screen's part: on OpenLoginActivityMessage it sets up the screen's model
    /// (IS3LoginViewModel), asks Credentials for username and password, gets the tokens from the
    /// model's AccessTokenUrl (password grant, with its client id, secret and scope) and sends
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
            var screen = ServiceLocator.Current.GetInstance<IS3LoginViewModel>();
            screen.ApplyDefaultValue();
            Is3LoginRequest request = screen.Model;
            var (userName, password) = Credentials();
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = userName,
                ["password"] = password,
                ["client_id"] = request.ClientId,
                ["client_secret"] = request.ClientSecret,
                ["scope"] = request.Scope
            });
            HttpResponseMessage response = await App.Instance.GetHttpClient().PostAsync(request.AccessTokenUrl, form);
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
