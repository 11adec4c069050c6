/*
 * Exercises the membership card and both my-page view models for a signed-in member, saving to the
 * server and reading the values back. Save hands SaveCommand a callback and returns what it
 * reports: true for a save, false when validation refuses, and null if the callback was never
 * called during the Run. Tests that change the profile or the password restore the original values
 * at the end, so later tests in the shared app still find them.
 */
using System;
using CommonServiceLocator;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J8 and J9: the membership card, and my page (MyPageViewModel, and NewMyPageViewModel, which
    /// no key opens) for a signed-in member.
    /// </summary>
    [Collection("App")]
    public class MyPageTests
    {
        readonly AppFixture _app;

        public MyPageTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Signs Ola in from the guest main menu, as a member does.
        /// </summary>
        void SignIn()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345");
        }

        MyPageViewModel OpenMyPage()
        {
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.MyPageKey));
            return Assert.IsType<MyPageViewModel>(_app.Page);
        }

        /// <summary>
        /// Stays null if the command never calls the callback.
        /// </summary>
        bool? Save(MyPageViewModel page)
        {
            bool? valid = null;
            // Run waits for the work the command started, so valid is set before it is read.
            _app.Run(() => page.SaveCommand.Execute(new Action<bool>(ok => valid = ok)));
            return valid;
        }

        void Edit(MyPageViewModel page, string mobile, string account)
        {
            // Only the switch to edit mode needs the looper; the fields below are plain setters.
            _app.Run(() => page.EditCommand.Execute(null));
            page.MobilePhone = mobile;
            page.BankAccountCardNumber = account;
        }

        [Fact]
        public void The_membership_card_shows_the_members_barcode_and_reloads_the_card_image_from_the_server()
        {
            SignIn();
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.MembershipCardKey));
            var page = Assert.IsType<MembershipCardViewModel>(_app.Page);
            Assert.Equal("7080001000011", page.BarCode);
            Assert.Equal(_app.Server.BaseUrl + "/images/medlemskort.png", page.CardUrl);

            // Cleared, so only the reload can set it again.
            page.CardUrl = null;
            _app.Run(() => page.GetCardImageCommand.Execute(null));
            Assert.Equal(_app.Server.BaseUrl + "/images/medlemskort.png", page.CardUrl);
        }

        [Fact]
        public void A_profile_edit_on_my_page_is_saved_on_the_server_and_read_back()
        {
            SignIn();
            var page = OpenMyPage();
            Assert.Equal("12345678903", page.BankAccountCardNumber);
            // The two birth years come from the member's resident data on the server.
            Assert.Equal(new[] { "1975", "1978" }, new[] { page.ListAntalViewModel[0].Year, page.ListAntalViewModel[1].Year });

            Edit(page, "99001122", "11112222333");
            Assert.True(Save(page));
            Assert.Equal(FormMode.View, page.FormMode);
            _app.Run(() => page.BackCommand.Execute(null));
            // A fresh page, so the values come from the server and not from the old view model.
            page = OpenMyPage();
            Assert.Equal("99001122", page.MobilePhone);
            // A save also updates the member stored on App.Instance.
            Assert.Equal("99001122", App.Instance.User.MobilePhone);
            Assert.Equal("11112222333", page.BankAccountCardNumber);

            // Puts back the original phone and account for the other tests.
            Edit(page, "91234567", "12345678903");
            Assert.True(Save(page));
        }

        [Fact]
        public void A_new_password_saved_on_my_page_is_the_one_the_next_sign_in_takes()
        {
            // Then back, for the other tests.
            foreach (var (password, next) in new[] { ("Ola12345", "Nytt12345"), ("Nytt12345", "Ola12345") })
            {
                // The second pass signs in with the password the first pass saved. SignIn asserts
                // the member main menu, so a password that was not saved fails here.
                _app.SignIn("ola.nordmann@example.no", password);
                var page = OpenMyPage();
                _app.Run(() => page.EditCommand.Execute(null));
                // Both are set to the same value, so the confirmation check passes.
                page.Password = page.ConfirmPassword = next;
                Assert.True(Save(page));
            }
        }

        [Fact]
        public void My_page_save_refuses_invalid_input_with_its_messages_and_keeps_editing()
        {
            SignIn();
            var page = OpenMyPage();
            // A four-digit account, a bad email and mismatched passwords fail together, and each
            // message lands on its own field.
            Edit(page, "91234567", "1234");
            page.Model.Email = "ola";
            page.Password = "abc";
            page.ConfirmPassword = "abd";
            Assert.False(Save(page));
            Assert.Equal(AppResources.LabelUsernameNotValid, page.ErrorUser.Email);
            Assert.Equal(AppResources.ErrorInvalidCreditCard, page.ErrorUser.BankAccountForBonus);
            Assert.Equal(AppResources.ErrorConfirmPassword, page.ErrorConfirmPassword);

            // The second round fixes some inputs and breaks others. The email error is back to
            // null, so the errors are rebuilt on each save.
            page.Model.Email = "ola.nordmann@example.no";
            page.BankAccountCardNumber = "98765432109";
            page.ConfirmPassword = "abc";
            page.ListAntalViewModel[1].Year = "";
            Assert.False(Save(page));
            Assert.Null(page.ErrorUser.Email);
            Assert.Equal(AppResources.ErrorSameBankAccountNumber, page.ErrorUser.BankAccountForBonus);
            // The passwords now match, but "abc" fails the length rule instead.
            Assert.Equal(AppResources.LabelPasswordLengthRequirement, page.ErrorConfirmPassword);
            Assert.Equal(AppResources.ErrorYearNumberEmpty, page.ListAntalViewModel[1].Error);

            page.Model.MobilePhone = "1234";
            Assert.False(Save(page));
            Assert.Equal(AppResources.ErrorInvalidPhone, page.ErrorUser.MobilePhone);

            int dialogs = _app.Dialogs.Count;
            // An empty account is refused with a dialog, not a field error. The number is put back
            // to the saved value and the page stays in Edit.
            page.BankAccountCardNumber = "";
            Assert.False(Save(page));
            Assert.Equal(AppResources.ErrorLabel + ": " + AppResources.CannotDeleteFirstItem, _app.Dialogs[dialogs]);
            Assert.Equal("12345678903", page.BankAccountCardNumber);
            Assert.Equal(FormMode.Edit, page.FormMode);
            // Leaves edit mode without saving.
            _app.Run(() => page.CancelCommand.Execute(null));
        }

        [Fact]
        public void The_new_my_page_shows_the_member_cancels_to_its_memento_and_labels_the_portal_by_the_Is3_role()
        {
            SignIn();
            var page = ServiceLocator.Current.GetInstance<NewMyPageViewModel>();
            // No page key opens this view model, so the instance is handed to NavigateTo with
            // MyPageKey.
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.MyPageKey, page));
            Assert.Equal("1001", page.User.UserId);
            Assert.Equal("12.04.1975", page.DateOfBirth);
            // The 11 digits are split 4, 2 and 5 with dots: "12345678903" becomes "1234.56.78903".
            Assert.Equal("1234.56.78903", page.BankAccountFormatted);

            _app.Run(() => page.EditCommand.Execute(null));
            page.User.Residents = "3";
            page.BankAccountCardNumber = "1234";
            // Errors come in order: the account first, then the year.
            _app.Run(() => page.SaveCommand.Execute(null));
            Assert.Equal(FormMode.Edit, page.FormMode);
            Assert.Equal(AppResources.ErrorInvalidCreditCard, page.ValidationResult.Errors[0].ErrorMessage);
            Assert.Equal(AppResources.ErrorYearNumberEmpty, page.ValidationResult.Errors[1].ErrorMessage);
            _app.Run(() => page.CancelCommand.Execute(null));
            // Cancel restores the values held when editing began: residents back to "2" and the
            // saved account.
            Assert.Equal("2", page.User.Residents);
            Assert.Equal("12345678903", page.BankAccountCardNumber);

            _app.Run(() => page.CheckPortalButtonCommand.Execute(null));
            // The label depends on the member's Is3 role.
            Assert.Equal("Styreportal", page.PortalButtonText);
            _app.Run(() => page.ConsentCommand.Execute(null));
            // Consent opens an external link to the server's /samtykke page.
            Assert.Equal(_app.Server.BaseUrl + "/samtykke", ((ExternalLinkViewModel)_app.Page).WebUrl);
        }
    }
}
