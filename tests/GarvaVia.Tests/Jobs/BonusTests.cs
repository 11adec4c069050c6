/*
 * Tests the bonus page, its payout and the paged transaction list. Each test signs in, opens the
 * bonus page from the member main menu and runs a payout or transaction command. It then checks
 * the recorded dialogs, the page's balance or rows, the current page key, or the profile read back
 * from the server. Opening the page clears the dialogs, so each test sees only the messages its
 * own commands raise.
 */
using System.Collections.Generic;
using CommonServiceLocator;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J10: the bonus page, its payout and the paged transaction list. Payouts are made as
    /// liv.dahl@example.no, so the other members' balances and transactions stay as data.json has them.
    /// </summary>
    [Collection("App")]
    public class BonusTests
    {
        readonly AppFixture _app;

        public BonusTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// The card manager is resolved from the service locator on each access rather than being
        /// kept in a field.
        /// </summary>
        static CreditCardManager Cards { get { return ServiceLocator.Current.GetInstance<CreditCardManager>(); } }

        /// <summary>
        /// Signs in from the guest main menu and opens the bonus page from the member's main menu.
        /// </summary>
        BonusViewModel OpenBonus(string userName, string password)
        {
            _app.SignIn(userName, password);
            // SignIn without a page key leaves the member main menu open, which the cast depends
            // on.
            _app.Run(() => ((MainMenuForMemberViewModel)_app.Page).BonusButtonClickCommand.Execute(null));
            // Clears the dialogs raised while signing in and opening the page, and sets
            // DialogAnswer to 0 for any prompt that comes up during the test.
            _app.Dialogs.Clear();
            _app.DialogAnswer = 0;
            return Assert.IsType<BonusViewModel>(_app.Page);
        }

        [Fact]
        public void A_payout_lowers_the_balance_on_the_server_and_shows_it_as_the_newest_transaction()
        {
            var page = OpenBonus("liv.dahl@example.no", "Liv12345");
            double before = page.Money;
            // The payout takes 150, so the balance must be above that for the test to mean
            // anything.
            Assert.True(before > 150);

            _app.Run(() => page.PayoutCommand.Execute(150.0));

            Assert.Contains(AppResources.LabelPayoutSuccess + ": " + AppResources.CashBonusSuccess, _app.Dialogs);
            Assert.Equal(before - 150, page.Money);
            // A new UserManager reads the profile from the server, and its bonus must match the
            // lowered balance on the page.
            Assert.Equal(before - 150, new UserManager().GetUserProfile().Result.Data.Bonus);
            Assert.Equal("kr 150", page.Model[0].Model.Amount);
        }

        [Fact]
        public void A_payout_of_100_or_less_is_refused_before_the_server_is_asked()
        {
            var page = OpenBonus("liv.dahl@example.no", "Liv12345");
            double before = page.Money;

            // A payout of exactly 100 is refused, and the unchanged server balance shows that no
            // request reduced it.
            _app.Run(() => page.PayoutCommand.Execute(100.0));

            Assert.Equal(new[] { AppResources.LabelPayoutError + ": " + AppResources.ErrorNotEnoughBonus }, _app.Dialogs);
            Assert.Equal(before, new UserManager().GetUserProfile().Result.Data.Bonus);
        }

        [Fact]
        public void A_member_without_a_payout_account_is_offered_the_bank_account_page()
        {
            var page = OpenBonus("per.johansen@example.no", "Per12345");

            // This member has no payout account, so the payout shows a notice and opens the
            // bank-account page.
            _app.Run(() => page.PayoutCommand.Execute(200.0));

            Assert.Equal(new[] { AppResources.LabelNotice + ": " + AppResources.ErrorMissingInfo }, _app.Dialogs);
            Assert.Equal(ViewModelLocator.ActivateCardBankAccountKey, _app.Navigator.CurrentPageKey);
        }

        [Fact]
        public void A_member_with_an_account_but_no_housing_info_is_offered_the_addition_info_page()
        {
            var page = OpenBonus("per.johansen@example.no", "Per12345");
            // Gives the member a payout account on the server first, so the missing item becomes
            // the housing info.
            Assert.True(Cards.SaveCards(new List<CreditCard> { new CreditCard { CardNumber = "33332222111", IsPayoutAccount = true } }).Result.Success);
            try
            {
                _app.Run(() => page.PayoutCommand.Execute(200.0));

                Assert.Equal(new[] { AppResources.LabelNotice + ": " + AppResources.ErrorMissingInfo }, _app.Dialogs);
                Assert.Equal(ViewModelLocator.ActivateCardAdditionInfoKey, _app.Navigator.CurrentPageKey);
            }
            finally
            {
                // Saving an empty list leaves the member with no cards again, as the test above
                // expects.
                Cards.SaveCards(new List<CreditCard>()).Wait();
            }
        }

        [Fact]
        public void The_transaction_list_loads_ten_rows_a_page_until_the_total_is_reached()
        {
            var page = OpenBonus("ola.nordmann@example.no", "Ola12345");
            // The bonus page itself lists 5 transactions.
            Assert.Equal(5, page.Model.Count);

            _app.Run(() => page.BonusTransactionCommand.Execute(null));
            var list = Assert.IsType<BonusTransactionsViewModel>(_app.Page);
            // The full list loads 10 rows first, and ShowMore is true because more remain.
            Assert.Equal(10, list.Model.Count);
            Assert.True(list.ShowMore);

            _app.Run(() => list.LoadMoreCommand.Execute(null));
            // The next page adds the remaining 4, which reaches the total of 14, so ShowMore turns
            // false.
            Assert.Equal(14, list.Model.Count);
            Assert.False(list.ShowMore);
            // Row 9 ends the first page and row 10 begins the second, and dates must not rise
            // across that boundary.
            Assert.True(list.Model[9].Model.Date >= list.Model[10].Model.Date);
        }
    }
}
