/*
 * Tests the forgot-password page, the password dialog, the login change and the pages that show
 * company links and contact details, running against the shared app fixture and its server. Pages
 * are opened through the fixture's Navigator inside _app.Run, and the page in front is read from
 * _app.Page. Some tests change data that other tests use: the password test changes an account's
 * password and then sets it back, and the link test changes the cached company. Many tests call
 * _app.Start first, which sets up the app before navigating from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J4, J5, J6, J18, J21: forgot password, the password dialog, the login change, and the pages
    /// that show the company's links and contact details.
    /// </summary>
    [Collection("App")]
    public class AccountPagesTests
    {
        readonly AppFixture _app;

        public AccountPagesTests(AppFixture app)
        {
            _app = app;
        }

        static BaseSQLiteRepository Repository { get { return ServiceLocator.Current.GetInstance<BaseSQLiteRepository>(); } }

        /// <summary>
        /// Fails the test unless the page in front after navigating is a T.
        /// </summary>
        T Open<T>(string pageKey, object parameter = null)
        {
            _app.Run(() => _app.Navigator.NavigateTo(pageKey, parameter));
            return Assert.IsType<T>(_app.Page);
        }

        /// <summary>
        /// Only fills in the two fields; no command runs until the caller executes one.
        /// </summary>
        ValidatePasswordViewModel OpenPasswordDialog(string password, string rePassword)
        {
            _app.Run(() => _app.Navigator.OpenDialog(ViewModelLocator.ValidatePasswordKey, null));
            var dialog = Assert.IsType<ValidatePasswordViewModel>(_app.Page);
            dialog.Password = password;
            dialog.RePassword = rePassword;
            return dialog;
        }

        /// <summary>
        /// Stores company as the cached one, as GetCompanyInfo does.
        /// </summary>
        void CacheCompany(Action<Company> change)
        {
            // The table is emptied before saving, so the edited company is its only row.
            _app.Run(() =>
            {
                var company = UserManager.Company;
                change(company);
                Repository.DeleteAll<Company>();
                Repository.Save(company);
            });
        }

        [Fact]
        public void Forgot_password_for_an_unknown_email_shows_the_servers_message()
        {
            var page = Open<ForgotPasswordViewModel>(ViewModelLocator.ForgotPasswordKey);
            page.UserName = "ingen@example.no";
            _app.Run(() => page.ForgotPasswordCommand.Execute(null));

            // This message text comes from the server's answer for an address that has no account.
            Assert.Equal("Vi finner ingen bruker med e-postadressen ingen@example.no.", page.ErrorInfo);
        }

        [Fact]
        public void Forgot_password_thanks_a_member_and_cannot_be_sent_without_a_valid_email()
        {
            var page = Open<ForgotPasswordViewModel>(ViewModelLocator.ForgotPasswordKey);
            // CanExecute also writes ErrorInfo, so each message is read right after the check that
            // set it.
            Assert.False(page.ForgotPasswordCommand.CanExecute(null));
            Assert.Equal(AppResources.LabelPutYourEmail, page.ErrorInfo);
            page.UserName = "ola.nordmann";
            Assert.False(page.ForgotPasswordCommand.CanExecute(null));
            Assert.Equal(AppResources.LabelUsernameNotValid, page.ErrorInfo);

            int dialogs = _app.Dialogs.Count;
            page.UserName = "ola.nordmann@example.no";
            _app.Run(() => page.ForgotPasswordCommand.Execute(null));
            Assert.Equal(AppResources.LabelThankYou + ": ", _app.Dialogs[dialogs]);
            Assert.Equal("", page.ErrorInfo);
        }

        [Fact]
        public void The_password_dialog_changes_the_members_password_for_the_next_sign_in()
        {
            _app.SignIn("per.johansen@example.no", "Per12345", ViewModelLocator.MainMenuForMemberKey);
            var dialog = OpenPasswordDialog("Per54321", "Per54321");
            _app.Run(() => dialog.UpdatePasswordCommand.Execute(null));
            // The finally block sets the old password back even when an assertion fails, so later
            // sign-ins with this account still work.
            try
            {
                Assert.Equal(ViewModelLocator.MainMenuForMemberKey, _app.Navigator.CurrentPageKey);
                // The old password must now land on the guest menu with no user signed in.
                _app.SignIn("per.johansen@example.no", "Per12345", ViewModelLocator.MainMenuForGuestKey);
                Assert.Null(App.Instance.User);
                _app.SignIn("per.johansen@example.no", "Per54321", ViewModelLocator.MainMenuForMemberKey);
            }
            finally
            {
                dialog = OpenPasswordDialog("Per12345", "Per12345");
                _app.Run(() => dialog.UpdatePasswordCommand.Execute(null));
            }
        }

        [Fact]
        public void The_password_dialog_checks_empty_then_match_then_length_and_cancel_closes_it()
        {
            _app.Start();
            string below = _app.Navigator.CurrentPageKey;
            // A single space counts as empty, so the first message is the empty-password one.
            var dialog = OpenPasswordDialog(" ", "");
            Assert.False(dialog.UpdatePasswordCommand.CanExecute(null));
            Assert.Equal(AppResources.LabelPutYourEmailPassword, dialog.ErrorPassword);
            dialog.Password = "abc";
            Assert.False(dialog.UpdatePasswordCommand.CanExecute(null));
            Assert.Equal(AppResources.LabelPasswordNotMatch, dialog.ErrorPassword);
            dialog.RePassword = "abc";
            Assert.False(dialog.UpdatePasswordCommand.CanExecute(null));
            Assert.Equal(AppResources.LabelPasswordLengthRequirement, dialog.ErrorPassword);
            dialog.Password = dialog.RePassword = "abcdef";
            Assert.True(dialog.UpdatePasswordCommand.CanExecute(null));
            Assert.Equal("", dialog.ErrorPassword);

            _app.Run(() => dialog.CancelPasswordCommand.Execute(null));
            // Cancel closes the dialog and leaves the page that was under it in front.
            Assert.Equal(below, _app.Navigator.CurrentPageKey);
        }

        [Fact]
        public void The_login_change_shows_the_Is3_profile_editor_and_runs_its_action_when_it_closes()
        {
            _app.Start();
            string below = _app.Navigator.CurrentPageKey;
            bool ran = false;
            // The Action parameter must run only when the page closes, not when it opens.
            var page = Open<Is3WebBrowserViewModel>(ViewModelLocator.ChangeLoginKey, new Action(() => ran = true));
            Assert.Equal(_app.Server.BaseUrl + "/useradmin/Profile/Edit", page.WebUrl);
            Assert.False(ran);

            _app.Run(() => page.BackCommand.Execute(null));
            Assert.True(ran);
            Assert.Equal(below, _app.Navigator.CurrentPageKey);
        }

        [Fact]
        public void Link_pages_show_the_companys_urls_or_the_fallbacks_and_external_links_the_url_handed()
        {
            _app.Start();
            var member = Open<BecomeAMemberViewModel>(ViewModelLocator.BecomeAMemberKey);
            Assert.Equal(_app.Server.BaseUrl + "/blimedlem", member.WebUrl);
            Assert.Equal("Bli medlem", member.TextHeader);
            Assert.Equal(_app.Server.BaseUrl + "/portal/Account/Logon", Open<PortalViewModel>(ViewModelLocator.PortalKey).WebUrl);
            Assert.Equal("http://127.0.0.1/a", Open<ExternalLinkViewModel>(ViewModelLocator.ExternalLinkKey, "http://127.0.0.1/a").WebUrl);
            var storebox = Open<ExternalLinkViewModel>(ViewModelLocator.StoreboxExternalLinkKey, "http://127.0.0.1/b");
            Assert.Equal("http://127.0.0.1/b", storebox.WebUrl);
            // Going back from the second external link page shows the first one again, still
            // holding its own URL.
            _app.Run(() => storebox.BackCommand.Execute(null));
            Assert.Equal("http://127.0.0.1/a", ((ExternalLinkViewModel)_app.Page).WebUrl);

            // An empty URL and a whitespace-only URL must both fall back to the StringConstants
            // values.
            CacheCompany(c => { c.BecomeAMemberUrl = ""; c.PortalUrl = " "; });
            Assert.Equal(StringConstants.BecomeAMemberUrl, Open<BecomeAMemberViewModel>(ViewModelLocator.BecomeAMemberKey).WebUrl);
            Assert.Equal(StringConstants.PortalUrl, Open<PortalViewModel>(ViewModelLocator.PortalKey).WebUrl);
            _app.Start();
        }

        [Fact]
        public void Contact_shows_the_cached_company_at_once_then_the_servers_and_opens_only_given_links()
        {
            _app.Start();
            CacheCompany(c => c.Name = "Hurtiglager");
            // The locator gives the same instance that navigation shows, so the handler attached
            // here records every Model assignment made while the page opens.
            var page = ServiceLocator.Current.GetInstance<ContactViewModel>();
            var shown = new List<string>();
            PropertyChangedEventHandler record = (sender, e) => { if (e.PropertyName == "Model") shown.Add(page.Model.Name); };
            page.PropertyChanged += record;
            Open<ContactViewModel>(ViewModelLocator.ContactKey);
            page.PropertyChanged -= record;
            // The cached company is shown first and the server's company replaces it.
            Assert.Equal(new[] { "Hurtiglager", "TALLABEX Boligbyggelag" }, shown);

            // An empty URL must open nothing, so the contact page stays in front.
            _app.Run(() => page.OpenExternalAppByUrl.Execute(""));
            Assert.Equal(ViewModelLocator.ContactKey, _app.Navigator.CurrentPageKey);
            _app.Run(() => page.OpenExternalAppByUrl.Execute(page.Model.Facebook));
            Assert.Equal(_app.Server.BaseUrl + "/social/facebook", ((ExternalLinkViewModel)_app.Page).WebUrl);
        }
    }
}
