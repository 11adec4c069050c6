/*
 * Covers the outcomes of sign-in and sign-out. Each is asserted through the global App.Instance
 * state and the navigator's current page key. Most tests use the fixture's SignIn, which starts as
 * a guest and waits for the expected page key because the login finishes in work no one awaits.
 * The password-login test opens the login page directly instead. The logout tests also check the
 * server: an access token captured before logout is refused by the userinfo endpoint afterwards.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using GarvaVia.DAL;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J2 and J3: the Is3 login from the guest main menu and its outcomes, the password login, and
    /// the logouts.
    /// </summary>
    [Collection("App")]
    public class LoginTests
    {
        readonly AppFixture _app;

        public LoginTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void An_activated_member_is_stored_and_gets_the_member_main_menu()
        {
            // The third argument is the page key SignIn waits for; if another page ends up on top,
            // SignIn fails.
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);

            Assert.IsType<MainMenuForMemberViewModel>(_app.Page);
            Assert.Equal("1001", App.Instance.User.UserId);
            Assert.Equal("is3-1001", App.Instance.Is3User.Is3Id);
        }

        [Fact]
        public void A_pending_page_opens_above_the_member_main_menu_once()
        {
            // Set before sign-in. Afterwards the key is consumed and left empty, so the page does
            // not open again, and going back leads to the member main menu underneath.
            ViewModelLocator.NavigateAfterLoggedIn = ViewModelLocator.MembershipCardKey;
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MembershipCardKey);

            Assert.Equal("", ViewModelLocator.NavigateAfterLoggedIn);
            _app.Run(() => _app.Navigator.GoBack());
            Assert.Equal(ViewModelLocator.MainMenuForMemberKey, _app.Navigator.CurrentPageKey);
        }

        [Fact]
        public void A_member_not_yet_activated_gets_the_read_only_activation_with_the_Is3_profile()
        {
            _app.SignIn("kari.hansen@example.no", "Kari12345", ViewModelLocator.ActivateCardReadOnlyKey);

            var page = Assert.IsType<ActivateCardReadOnlyViewModel>(_app.Page);
            Assert.Equal("kari.hansen@example.no", page.Model.Email);
            // A member not yet activated is shown from the Is3 profile, but no User is stored.
            Assert.Null(App.Instance.User);
        }

        [Fact]
        public void An_Is3_login_that_matches_no_member_is_logged_out_and_told_to_call_the_company()
        {
            // The count is noted first, so index dialogs points to the first dialog this test
            // causes.
            int dialogs = _app.Dialogs.Count;
            _app.SignIn("ukjent@example.no", "Ukjent123", ViewModelLocator.MainMenuForGuestKey);

            // Waits for both the dialog and the cleared token, because the logout runs in work no
            // one awaits.
            Assert.True(_app.WaitFor(() => _app.Dialogs.Count > dialogs && App.Instance.Is3IdToken == null));
            Assert.Contains("Vi fant ikke noe medlemskap med mobilnummer 99887766 og fødselsdato 30.06.1985", _app.Dialogs[dialogs]);
            Assert.Null(App.Instance.User);
        }

        [Fact]
        public void A_wrong_password_is_told_and_stores_no_member()
        {
            int dialogs = _app.Dialogs.Count;
            _app.SignIn("ola.nordmann@example.no", "feil", ViewModelLocator.MainMenuForGuestKey);

            // The fixture's SignIn waits for the guest main menu, since a wrong password never
            // leaves it.
            Assert.True(_app.WaitFor(() => _app.Dialogs.Count > dialogs));
            Assert.Null(App.Instance.User);
            Assert.Null(App.Instance.Is3IdToken);
        }

        [Fact]
        public void The_password_login_shows_the_servers_refusal_then_signs_in_an_activated_member()
        {
            // Clears the member and the history, then opens the login page directly rather than
            // from the guest menu.
            _app.Run(() => { App.Instance.User = null; _app.Navigator.ClearAndNavigateTo(ViewModelLocator.LoginKey); });
            var page = Assert.IsType<LoginViewModel>(_app.Page);
            page.UserName = "ola.nordmann@example.no";
            page.Password = "feil";
            _app.Run(() => page.LoginCommand.Execute(null));
            // The server's refusal message is shown as it is in ErrorInfo, and no member is
            // stored.
            Assert.Equal("Feil brukernavn eller passord.", page.ErrorInfo);
            Assert.Null(App.Instance.User);

            page.Password = "Ola12345";
            _app.Run(() => page.LoginCommand.Execute(null));
            Assert.Equal(ViewModelLocator.MainMenuForMemberKey, _app.Navigator.CurrentPageKey);
            Assert.Equal("1001", App.Instance.User.UserId);

            // The member's calls are authorised by the session the login started.
            _app.Run(() => ((MainMenuForMemberViewModel)_app.Page).BonusButtonClickCommand.Execute(null));
            Assert.Equal(1250.5, Assert.IsType<BonusViewModel>(_app.Page).Money);
        }

        [Fact]
        public async Task Logout_from_my_page_ends_the_Is3_session_and_clears_the_member_and_his_accounts()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            // Captured now, because logout sets Is3IdToken to null.
            string token = App.Instance.Is3IdToken.Token;
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.MyPageKey));
            // Accounts are stored locally before logout, so the Empty check after logout is
            // meaningful.
            Assert.NotEmpty(new CreditCardManager().GetCardLocals());
            _app.Run(() => ((MyPageViewModel)_app.Page).LogoutCommand.Execute(null));

            Assert.True(_app.WaitFor(() => _app.Navigator.CurrentPageKey == ViewModelLocator.MainMenuForGuestKey));
            Assert.Null(App.Instance.User);
            Assert.Null(App.Instance.Is3User);
            Assert.Null(App.Instance.Is3IdToken);
            Assert.Empty(new CreditCardManager().GetCardLocals());
            var userinfo = new HttpRequestMessage(HttpMethod.Get, Is3Config.USERINFO_ENDPOINT);
            userinfo.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // A fresh client sends the old token to userinfo. A 401 shows the server ended the
            // session, not only that the app dropped it.
            Assert.Equal(HttpStatusCode.Unauthorized, (await new HttpClient().SendAsync(userinfo)).StatusCode);
        }

        [Fact]
        public void An_Is3_token_the_server_no_longer_knows_forces_a_logout()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            _app.Run(() =>
            {
                // Replaces the token with one the server does not know; loading the profile with
                // it must lead to a forced logout.
                App.Instance.Is3IdToken = new Is3IdToken { Token = "stale" };
                _app.Navigator.NavigateTo(ViewModelLocator.MyPageKey);
                ((MyPageViewModel)_app.Page).GetUserProfileCommand.Execute(null);
            });

            Assert.True(_app.WaitFor(() => _app.Navigator.CurrentPageKey == ViewModelLocator.MainMenuForGuestKey && App.Instance.User == null));
            Assert.Null(App.Instance.Is3IdToken);
        }
    }
}
