/*
 * Calls the app's service client directly, outside any page, to pin down how responses map.
 * Checked are success data, the error code and message from the server's envelope, the HTTP status
 * when there is no envelope, and code 0 when nothing answers. Calls that need a member sign in
 * first: SignIn posts a password grant to the token endpoint and stores the tokens on App.Instance
 * for the client. Unreachable subclasses BaseJsonServiceManager only to point its requests at a
 * closed local port.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Tests.Support;
using Newtonsoft.Json;
using Xunit;

namespace GarvaVia.Tests
{
    /// <summary>
    /// The request/response contract of the app's service client (IXVITOServiceManager as the
    /// container gives it) against the replacement server.
    /// </summary>
    [Collection("App")]
    public class ServiceClientTests
    {
        readonly AppFixture _app;

        public ServiceClientTests(AppFixture app)
        {
            _app = app;
        }

        static IXVITOServiceManager Service { get { return ServiceLocator.Current.GetInstance<IXVITOServiceManager>(); } }

        /// <summary>
        /// Signs in at the Is3 token endpoint of the company's iamUrl and keeps the tokens where
        /// BaseApp keeps them.
        /// </summary>
        void SignIn(string userName, string password)
        {
            // The company info is loaded first, because the Is3 endpoints come from the company's
            // iamUrl.
            ServiceLocator.Current.GetInstance<UserManager>().GetCompanyInfo().Wait();
            var form = new FormUrlEncodedContent(new Dictionary<string, string> { ["grant_type"] = "password", ["username"] = userName, ["password"] = password });
            string body = new HttpClient().PostAsync(Is3Config.TOKEN_ENDPOINT, form).Result.Content.ReadAsStringAsync().Result;
            var tokens = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
            // Set on the looper, where the app's global state is changed.
            _app.Run(() => App.Instance.Is3IdToken = new Is3IdToken { IdToken = tokens["id_token"], Token = tokens["access_token"], RefreshToken = tokens["refresh_token"] });
        }

        [Fact]
        public void Login_posts_the_credentials_and_returns_the_member()
        {
            var response = Service.Login(new LoginRequest { Username = "ola.nordmann@example.no", Password = "Ola12345", DeviceId = "test" });

            Assert.True(response.Success);
            Assert.Equal("1001", response.Data.User.UserId);
            // Nested parts such as the position and the resident list deserialize into the user
            // model.
            Assert.Equal(59.9226, response.Data.User.Position.Latitute);
            Assert.Equal(2, response.Data.User.NewBirthYearResidents.Count);
        }

        [Fact]
        public void A_failed_call_carries_the_servers_error_code_and_message_also_from_a_401()
        {
            var login = Service.Login(new LoginRequest { Username = "ola.nordmann@example.no", Password = "wrong" });
            // No token is stored, so GetUserProfile is answered with a 401.
            _app.Run(() => App.Instance.Is3IdToken = null);
            var profile = Service.GetUserProfile();

            Assert.False(login.Success);
            Assert.Equal(1001, login.Error.Code);
            Assert.Equal("Feil brukernavn eller passord.", login.Error.Message);
            Assert.False(profile.Success);
            Assert.Equal(401, profile.Error.Code);
            // A 401 still carries the message from the server's envelope.
            Assert.Equal("Økten er utløpt. Logg inn på nytt.", profile.Error.Message);
        }

        [Fact]
        public void Bonus_transactions_come_in_pages_newest_first_with_the_total()
        {
            SignIn("ola.nordmann@example.no", "Ola12345");

            var first = Service.GetBonusTransactions(1, 5);
            var last = Service.GetBonusTransactions(3, 5);

            // 14 records at 5 per page give pages of 5, 5 and 4, so page 3 holds 4.
            Assert.Equal(14, first.Data.TotalRecord);
            Assert.Equal(5, first.Data.Transactions.Count);
            Assert.Equal(4, last.Data.Transactions.Count);
            // Newest first, so the last record on page 1 is later than the first on page 3.
            Assert.True(first.Data.Transactions[4].Date > last.Data.Transactions[0].Date);
        }

        [Fact]
        public async Task The_refresh_reads_expires_in_and_userinfo_becomes_the_Is3User()
        {
            SignIn("ola.nordmann@example.no", "Ola12345");
            var token = App.Instance.Is3IdToken;

            var response = await ServiceLocator.Current.GetInstance<UserManager>().Is3GetUserProfile(token.Token, token.RefreshToken, null);

            Assert.True(response.Success);
            Assert.Equal("Ola", response.Data.FirstName);
            Assert.Equal("12.04.1975", response.Data.Birthdate);
            // An expires_in of about an hour: the window of 3500 to 3700 s from now allows for
            // timing on either side.
            Assert.InRange(App.Instance.Is3IdToken.TokenExpirationTime.Value, DateTime.UtcNow.AddSeconds(3500), DateTime.UtcNow.AddSeconds(3700));
        }

        class Unreachable : BaseJsonServiceManager
        {
            protected override string CreateRequestUri(string method)
            {
                // Port 1 on the loopback address, where the test expects no listener, so every
                // request fails to connect.
                return "http://127.0.0.1:1/" + method;
            }
        }

        [Fact]
        public async Task An_answer_without_the_envelope_gives_its_http_status_and_no_answer_gives_code_0()
        {
            await ServiceLocator.Current.GetInstance<UserManager>().GetCompanyInfo();
            // An invalid token makes userinfo answer with a plain 401 and no envelope.
            var userinfo = await Service.Is3GetUserIdentity("not-a-token");
            var unreachable = new Unreachable().ImplementGetResponse<GetCompanyResponse>("company");

            Assert.False(userinfo.Success);
            Assert.Equal(401, userinfo.Error.Code);
            Assert.Equal("Unauthorized", userinfo.Error.Message);
            Assert.False(unreachable.Success);
            Assert.Equal(0, unreachable.Error.Code);
            Assert.NotEmpty(unreachable.Error.Message);
        }
    }
}
