/*
 * Drives the bank-account page and the card view model of a signed-in member through the shared
 * app, checking each outcome both on the page and on the server. Each test signs in first and
 * saves a known set of accounts on the server, so saves from earlier tests do not carry over. It
 * then opens the page on the looper and acts through its commands. GetCreditCards reads the
 * server's list back, which separates a row that only changed on the page from one that was really
 * saved.
 */
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J20: the member's bank accounts (CreditCard page) and Storebox cards (NewCreditCardViewModel),
    /// as liv.dahl@example.no, whom no other job's tests use.
    /// </summary>
    [Collection("App")]
    public class CreditCardTests
    {
        /// <summary>
        /// xUnit gives the same instance to every class in the "App" collection, so the app, its
        /// stored member and the recorded dialogs persist from one test to the next.
        /// </summary>
        readonly AppFixture _app;

        public CreditCardTests(AppFixture app)
        {
            _app = app;
        }

        static CreditCardManager Cards { get { return ServiceLocator.Current.GetInstance<CreditCardManager>(); } }

        /// <summary>
        /// Signs Liv in from the guest main menu and gives her these accounts on the server (the
        /// first is the payout account).
        /// </summary>
        void SignInWithAccounts(params string[] numbers)
        {
            _app.SignIn("liv.dahl@example.no", "Liv12345");
            // The index in Select marks only the first number as payout: ("a", "b") saves a as
            // payout and b not. Result blocks until the save is done, and the assertion stops the
            // test if the server reports a failure.
            Assert.True(Cards.SaveCards(numbers.Select((n, i) => new CreditCard { CardNumber = n, IsPayoutAccount = i == 0 }).ToList()).Result.Success);
        }

        CreditCardViewModel OpenCreditCards()
        {
            // Cleared so that a dialog the page opens can be found without one left over from an
            // earlier test.
            _app.Dialogs.Clear();
            // Navigation runs on the looper, so any load the page starts has finished before Page
            // is read.
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.CreditCardKey));
            return Assert.IsType<CreditCardViewModel>(_app.Page);
        }

        static IEnumerable<string> ServerAccounts()
        {
            // The tests compare whole sequences, so the order the server returns matters.
            return Cards.GetCreditCards().Result.Data.Select(c => c.CardNumber);
        }

        [Fact]
        public void An_added_account_is_saved_on_the_server_with_the_others()
        {
            SignInWithAccounts("55556666777");
            var page = OpenCreditCards();
            // With one account, below the maximum, the page opens ready to add a row; with the
            // maximum it opens in View.
            Assert.Equal(FormMode.Add, page.Mode);

            _app.Run(() =>
            {
                page.NewItem.CardNumber = "44443333222";
                page.SaveAddCommand.Execute(null);
            });

            // The new number comes after the existing one, both on the server and in the page's
            // list.
            Assert.Equal(new[] { "55556666777", "44443333222" }, ServerAccounts());
            Assert.Equal(new[] { "55556666777", "44443333222" }, page.ListCreditCard.Select(c => c.CardNumber));
            Assert.Equal(FormMode.View, page.Mode);
        }

        [Fact]
        public void With_the_maximum_number_of_accounts_no_row_is_added_and_the_limit_is_shown()
        {
            // Builds MaximumCreditCard distinct numbers by appending a two-digit index, e.g. i = 3
            // gives "55556666703".
            SignInWithAccounts(Enumerable.Range(0, Configs.MaximumCreditCard).Select(i => "555566667" + i.ToString("D2")).ToArray());
            var page = OpenCreditCards();

            Assert.Equal(Configs.MaximumCreditCard, page.ListCreditCard.Count);
            Assert.Equal(FormMode.View, page.Mode);
            // The fixture records a dialog as title + ": " + message, so the expected text is
            // built the same way.
            Assert.Contains(AppResources.ErrorMaximumCCTitle + ": " + string.Format(AppResources.ErrorMaximumCCContent, Configs.MaximumCreditCard), _app.Dialogs);
        }

        [Fact]
        public void A_number_already_in_the_list_is_marked_on_the_row_and_not_sent()
        {
            SignInWithAccounts("55556666777");
            var page = OpenCreditCards();

            _app.Run(() =>
            {
                page.NewItem.CardNumber = "55556666777";
                page.SaveAddCommand.Execute(null);
            });

            Assert.Equal(AppResources.ErrorMessageCardLocalAlreadyTaken, page.NewItem.Error);
            // The duplicate is caught on the page: the server still has only the one account.
            Assert.Equal(new[] { "55556666777" }, ServerAccounts());
        }

        [Fact]
        public void An_account_another_member_has_is_refused_by_the_server_and_shown_on_the_row()
        {
            SignInWithAccounts("55556666777");
            var page = OpenCreditCards();

            _app.Run(() =>
            {
                // A number the server holds for another member, so only the server can refuse it.
                page.NewItem.CardNumber = "98765432109";
                page.SaveAddCommand.Execute(null);
            });

            Assert.Equal(AppResources.ErrorAccountAlreadyTaken, page.NewItem.Error);
            // The row stays new, so the number can be corrected and saved again.
            Assert.True(page.NewItem.IsNew);
            Assert.Equal(new[] { "55556666777" }, ServerAccounts());
        }

        [Fact]
        public void A_deleted_Storebox_card_is_gone_from_the_reloaded_list()
        {
            SignInWithAccounts("55556666777");
            // The card view model is taken from the container rather than navigated to.
            // GetCreditCards is awaited inside Run, so CardList is filled before the assertion.
            var page = ServiceLocator.Current.GetInstance<NewCreditCardViewModel>();
            _app.Run(async () => await page.GetCreditCards());
            Assert.Equal(new[] { "sbx-1006-1", "sbx-1006-2" }, page.CardList.Select(c => c.ExternalCardId));

            // The item view model wraps the second card with the page as its parent; after the
            // delete, the parent's CardList holds only the first card.
            _app.Run(async () => await new NewCreditCardItemViewModel(page.CardList[1], page).DeleteCreditCards());

            Assert.Equal(new[] { "sbx-1006-1" }, page.CardList.Select(c => c.ExternalCardId));
        }
    }
}
