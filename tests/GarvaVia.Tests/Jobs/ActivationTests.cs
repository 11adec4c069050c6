/*
 * Exercises the card-activation flow through the shared app fixture. Each test signs in a seeded
 * member and navigates to an activation page through the fixture's navigator. It then runs that
 * page's commands inside _app.Run and checks the current page key, App.Instance.User, or data read
 * back from the test server. All classes in the "App" collection share one fixture, so server data
 * and app state carry over between tests. Any test that changes GARVAVIA_SERVER_URL sets it back
 * to the fixture server's base URL in a finally block.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J7: card activation after an Is3 login, the card registration steps, the bank-account step
    /// and the household (additional info) step.
    /// </summary>
    [Collection("App")]
    public class ActivationTests
    {
        /// <summary>
        /// The fixture holds the navigator, the recorded dialog texts and the test server, and
        /// xUnit injects it through the "App" collection.
        /// </summary>
        readonly AppFixture _app;

        public ActivationTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Navigates inside _app.Run and then asserts that the fixture's current page is a T. It
        /// returns that page already typed, so the test fails at once if navigation landed on some
        /// other page.
        /// </summary>
        T Open<T>(string pageKey, object parameter)
        {
            _app.Run(() => _app.Navigator.NavigateTo(pageKey, parameter));
            return Assert.IsType<T>(_app.Page);
        }

        /// <summary>
        /// Ola's bank-account page as the payout refusal opens it, with his two accounts loaded.
        /// </summary>
        ActivateCardBankAccountViewModel OpenOlasBankAccounts()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            // The navigation parameter is false here, while the save test below passes true for
            // the activation flow.
            var page = Open<ActivateCardBankAccountViewModel>(ViewModelLocator.ActivateCardBankAccountKey, false);
            // The row tests below index rows 0 and 1, so both seeded accounts must have loaded
            // first.
            Assert.Equal(2, page.ListCreditCard.Count);
            return page;
        }

        [Fact]
        public void Activating_the_card_after_an_Is3_login_stores_the_member_and_opens_the_member_main_menu()
        {
            // For this account, sign-in ends on the read-only activation page, which the cast on
            // the next line relies on.
            _app.SignIn("mona.strand@example.no", "Mona12345", ViewModelLocator.ActivateCardReadOnlyKey);
            _app.Run(() => ((ActivateCardReadOnlyViewModel)_app.Page).ActivateCommand.Execute(null));

            Assert.Equal(ViewModelLocator.MainMenuForMemberKey, _app.Navigator.CurrentPageKey);
            // The id and the activation flag show that the result was written to
            // App.Instance.User, not only that the page moved on.
            Assert.Equal("1007", App.Instance.User.UserId);
            Assert.True(App.Instance.User.IsActivated);
        }

        [Fact]
        public void The_card_steps_check_the_numbers_then_register_the_member_and_open_the_bank_account_step()
        {
            _app.SignIn("erik.moe@example.no", "Erik12345", ViewModelLocator.MainMenuForMemberKey);
            var page = Open<ActivateCardViewModel>(ViewModelLocator.ActivateMembershipKey, null);
            // The first attempt has a member number and post code that do not match and no card
            // number, so the page must show an error and stay.
            page.MemberNumber = "1000800";
            page.PostCode = "0355";
            _app.Run(() => page.ActivateCommand.Execute(null));
            Assert.Equal(AppResources.LabelMemberCardAndPostCodeNotCorrect, page.ErrorInfo);

            // The second attempt corrects the member number and adds the card number, and the page
            // then moves to step 2, the registration fields.
            page.MemberNumber = "100080";
            page.MembershipCardNumber = "7080001000080";
            _app.Run(() => page.ActivateCommand.Execute(null));
            Assert.Equal(2, page.Step);

            page.Email = "erik.moe@example.no";
            // The chained assignment gives the password and its repeat the same value, so the
            // match check passes.
            page.Password = page.RePassword = "Erik12345";
            page.MobilePhone = "97890123";
            _app.Run(() => page.RegisterCommand.Execute(null));
            Assert.Equal(ViewModelLocator.ActivateCardBankAccountKey, _app.Navigator.CurrentPageKey);
            // This is the user id the test server gives the member registered by RegisterCommand,
            // and it is set before the bank-account step opens.
            Assert.Equal("1008", App.Instance.User.UserId);
        }

        [Fact]
        public void Saved_bank_accounts_reach_the_server_and_lead_to_the_additional_info_step()
        {
            _app.SignIn("erik.moe@example.no", "Erik12345", ViewModelLocator.MainMenuForMemberKey);
            // Passing true opens the page as part of activation, so saving leads on to the
            // additional-info step.
            var page = Open<ActivateCardBankAccountViewModel>(ViewModelLocator.ActivateCardBankAccountKey, true);
            // The number has 11 digits, the length that the refusal test below requires.
            page.ListCreditCard[0].CardNumber = "22223333444";
            _app.Run(() => page.SaveBankAccount.Execute(false));

            Assert.Equal(ViewModelLocator.ActivateCardAdditionInfoKey, _app.Navigator.CurrentPageKey);
            // The cards are read back through the located CreditCardManager, and exactly one must
            // carry the typed number and be marked as the payout account.
            var cards = ServiceLocator.Current.GetInstance<CreditCardManager>().GetCreditCards().Result.Data;
            Assert.True(Assert.Single(cards, c => c.CardNumber == "22223333444").IsPayoutAccount);
        }

        [Fact]
        public void A_bank_account_number_that_is_not_11_digits_is_refused()
        {
            var page = OpenOlasBankAccounts();
            var row = page.ListCreditCard[1];
            // The value is eleven characters long but one is a letter, so the check must refuse on
            // digits and not on length alone.
            row.CardNumber = "9876543210x";
            _app.Run(() => page.CheckCardValidateCommand.Execute(row));

            Assert.Equal(AppResources.ErrorInvalidCreditCard, row.Error);
        }

        [Fact]
        public void The_same_bank_account_twice_is_refused()
        {
            var page = OpenOlasBankAccounts();
            var row = page.ListCreditCard[1];
            // Row 0's number is copied into row 1, so the duplicate check compares rows on the
            // same page.
            row.CardNumber = page.ListCreditCard[0].CardNumber;
            _app.Run(() => page.CheckCardValidateCommand.Execute(row));

            Assert.Equal(AppResources.ErrorMessageCardLocalAlreadyTaken, row.Error);
        }

        [Fact]
        public void No_more_than_11_bank_accounts_can_be_added()
        {
            var page = OpenOlasBankAccounts();
            // Dialogs shown before this point are counted and skipped below, so only the dialog
            // raised here is inspected.
            int dialogs = _app.Dialogs.Count;
            _app.Run(() =>
            {
                // Adds rows up to Configs.MaximumCreditCard, and then one more add must be
                // refused; the assertions expect that limit to be 11.
                while (page.ListCreditCard.Count < Configs.MaximumCreditCard)
                {
                    page.AddMoreBankAccount.Execute(null);
                }
                page.AddMoreBankAccount.Execute(null);
            });

            Assert.Equal(11, page.ListCreditCard.Count);
            // Exactly one new dialog must appear, ending with the limit message formatted with 11,
            // and EndsWith lets a title come before it.
            Assert.EndsWith(string.Format(AppResources.ErrorMaximumCCContent, 11), Assert.Single(_app.Dialogs.Skip(dialogs)));
        }

        [Fact]
        public void Household_rows_follow_the_residents_count_and_an_invalid_birth_year_stops_the_save()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            var page = Open<ActivateCardAdditionInfoViewModel>(ViewModelLocator.ActivateCardAdditionInfoKey, true);
            // Opened with true, the page loads this member's two stored birth years.
            Assert.Equal(new[] { "1975", "1978" }, page.ListBirthYearResidentModel.Select(r => r.Year));

            page.Residents = "4";
            _app.Run(() => page.UpdateResidentsYearCommand.Execute(null));
            // Raising the count from 2 to 4 keeps the two loaded rows and appends two more, so the
            // indexes run 0 to 3.
            Assert.Equal(new[] { 0, 1, 2, 3 }, page.ListBirthYearResidentModel.Select(r => r.Index));
            // The two appended rows get IncreaseId 3 and 4, one more than their indexes 2 and 3.
            Assert.Equal(new[] { 3, 4 }, page.ListBirthYearResidentModel.Skip(2).Select(r => r.Model.IncreaseId));

            page.ListBirthYearResidentModel[2].Year = "2001";
            // The year 1850 on the last row fails the year check: the error lands on that row and
            // the save stays on this page.
            page.ListBirthYearResidentModel[3].Year = "1850";
            _app.Run(() => page.SaveAdditionInfoRegisterCommand.Execute(false));
            Assert.Equal(AppResources.ErrorInvalidYearNumber, page.ListBirthYearResidentModel[3].Error);
            Assert.Equal(ViewModelLocator.ActivateCardAdditionInfoKey, _app.Navigator.CurrentPageKey);

            // A negative count empties the rows like any other count that is not a number; the rows
            // typed after it are on the list the screen shows, which sets up each new row.
            page.Residents = "-1";
            _app.Run(() => page.UpdateResidentsYearCommand.Execute(null));
            Assert.Empty(page.ListBirthYearResidentModel);
            page.Residents = "3";
            _app.Run(() => page.UpdateResidentsYearCommand.Execute(null));
            // Rebuilding three rows after the list was emptied gives the first stored year again,
            // followed by two blank rows.
            Assert.Equal(new[] { "1975", "", "" }, page.ListBirthYearResidentModel.Select(r => r.Year));
        }

        [Fact]
        public void Without_the_server_the_household_page_keeps_the_member_signed_in()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            // Pointing the server URL at an unreachable local endpoint makes the page's server
            // calls fail while it opens.
            Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", "http://127.0.0.1:1");
            try
            {
                Open<ActivateCardAdditionInfoViewModel>(ViewModelLocator.ActivateCardAdditionInfoKey, true);
                // The signed-in username is unchanged after the failed load.
                Assert.Equal("ola.nordmann@example.no", App.Instance.User.Username);
            }
            finally
            {
                // The fixture server's URL is restored even if an assertion fails, because later
                // tests share the environment variable.
                Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", _app.Server.BaseUrl);
            }
        }

        [Fact]
        public void Saved_household_info_updates_the_server_and_the_member_then_opens_the_member_main_menu()
        {
            _app.SignIn("erik.moe@example.no", "Erik12345", ViewModelLocator.MainMenuForMemberKey);
            var page = Open<ActivateCardAdditionInfoViewModel>(ViewModelLocator.ActivateCardAdditionInfoKey, true);
            page.Residents = "2";
            _app.Run(() => page.UpdateResidentsYearCommand.Execute(null));
            // Only the second row is typed, and row 0 keeps the member's stored year, 1979, as the
            // assertion below shows.
            page.ListBirthYearResidentModel[1].Year = "2010";
            page.House = "Rekkehus";
            page.CarsInHouseHold = 2;
            page.KraftinorContact = true;
            _app.Run(() => page.SaveAdditionInfoRegisterCommand.Execute(false));

            Assert.Equal(ViewModelLocator.MainMenuForMemberKey, _app.Navigator.CurrentPageKey);
            // The saved birth years are stored on the app's user as integers.
            Assert.Equal(new[] { 1979, 2010 }, App.Instance.User.NewBirthYearResidents.Select(r => r.Year));
            // A new UserManager reads the profile back from the server, so these checks see what
            // was saved rather than the page's own fields.
            var profile = new UserManager().GetUserProfile().Result.Data;
            Assert.Equal("2", profile.Residents);
            Assert.Equal("Rekkehus", profile.House);
            Assert.Equal(2, profile.CarsInHouseHold);
            Assert.True(profile.KraftinorContact);
        }

        [Fact]
        public void The_new_household_page_checks_only_the_first_Residents_birth_years()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345", ViewModelLocator.MainMenuForMemberKey);
            // The page is resolved from the service locator instead of being navigated to, and
            // ApplyDefaultValue fills its model before the edits.
            var page = ServiceLocator.Current.GetInstance<NewActivateCardAdditionInfoViewModel>();
            _app.Run(() => page.ApplyDefaultValue());
            // Index 2 lies beyond the entries the validator checks, so an invalid year there still
            // passes.
            page.Model.NewBirthYearResidents[2].Year = 1850;
            Assert.True(new GarvaVia.ViewModel.Validator.UserResidentsValidator(page).Validate(page.Model).IsValid);

            // The same year at index 1 is inside the checked range, so the save collects exactly
            // one validation error.
            page.Model.NewBirthYearResidents[1].Year = 1850;
            _app.Run(() => page.SaveAdditionInfoRegisterCommand.Execute(false));
            Assert.Equal(AppResources.ErrorInvalidYearNumber, Assert.Single(page.ValidationResult.Errors).ErrorMessage);
        }
    }
}
