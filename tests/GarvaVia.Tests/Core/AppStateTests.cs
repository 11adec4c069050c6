/*
 * Tests run against the shared app in the "App" collection, so they do not run in parallel with
 * other tests in that collection and they share App.Instance. Each test changes App.Instance
 * inside _app.Run and then checks the stored rows through the repository that ServiceLocator
 * resolves. The user, the Is3 user, the session token and the validators all read this shared
 * state. Tests that set a user clear it again before they finish.
 */
using System.Collections.Generic;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Model;
using GarvaVia.Resources;
using GarvaVia.Tests.Support;
using Xunit;

namespace GarvaVia.Tests.Core
{
    /// <summary>
    /// The member state BaseApp keeps in storage, the session check that ends it, and the my-page
    /// validators that read it.
    /// </summary>
    [Collection("App")]
    public class AppStateTests
    {
        /// <summary>
        /// Supplied by xUnit through the "App" collection, so every test class in that collection
        /// gets the same fixture.
        /// </summary>
        readonly AppFixture _app;

        public AppStateTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Resolved from ServiceLocator each time it is read, so it gives whatever repository the
        /// container holds when the check runs.
        /// </summary>
        static BaseSQLiteRepository Repository { get { return ServiceLocator.Current.GetInstance<BaseSQLiteRepository>(); } }

        /// <summary>
        /// Builds residents with only Year set. Years() with no arguments gives an empty list.
        /// </summary>
        static List<BirthYearResident> Years(params int[] years)
        {
            var list = new List<BirthYearResident>();
            foreach (var year in years)
            {
                list.Add(new BirthYearResident { Year = year });
            }
            return list;
        }

        [Fact]
        public void A_stored_user_replaces_the_last_one_with_its_residents_and_position_and_null_clears_them()
        {
            _app.Run(() =>
            {
                App.Instance.User = new User { UserId = "1", FirstName = "Kari", NewBirthYearResidents = Years(1970, 1975), Position = new Position { Latitute = 59.9 } };
                // The second assignment must replace the first. The next lines expect a single
                // user row and a single resident row, and that row must carry the new user's id
                // "2".
                App.Instance.User = new User { UserId = "2", FirstName = "Ola", NewBirthYearResidents = Years(2001), Position = new Position { Latitute = 63.4 } };

                Assert.Equal("Ola", Assert.Single(Repository.GetAll<User>()).FirstName);
                var resident = Assert.Single(Repository.GetAll<BirthYearResident>());
                Assert.Equal(2001, resident.Year);
                Assert.Equal("2", resident.UserId);
                // The position is read back through AppStorage, not through the repository.
                Assert.Equal(63.4, App.Instance.AppStorage.LoadEntity<Position>().Latitute);

                // Setting User to null must remove both the user and the resident rows and also
                // make IsRegistered false.
                App.Instance.User = null;
                Assert.Empty(Repository.GetAll<User>());
                Assert.Empty(Repository.GetAll<BirthYearResident>());
                Assert.False(App.Instance.IsRegistered);
            });
        }

        [Fact]
        public void The_Is3_user_keeps_one_row_and_null_clears_it()
        {
            _app.Run(() =>
            {
                App.Instance.Is3User = new Is3User { Is3Id = "a" };
                App.Instance.Is3User = new Is3User { Is3Id = "b" };
                Assert.Equal("b", Assert.Single(Repository.GetAll<Is3User>()).Is3Id);

                App.Instance.Is3User = null;
                Assert.Empty(Repository.GetAll<Is3User>());
                Assert.Null(App.Instance.Is3User);
            });
        }

        [Fact]
        public void A_401_answer_logs_the_member_out_to_the_guest_menu_and_other_errors_do_not()
        {
            // The view model is created outside Run with a null dependency; only
            // IsSessionKeyNotCorrect is used.
            var vm = new StoreViewModel(null);
            _app.Run(() =>
            {
                App.Instance.User = new User { UserId = "1", NewBirthYearResidents = Years() };
                App.Instance.Is3User = new Is3User { Is3Id = "a" };
                App.Instance.Is3IdToken = new Is3IdToken { Token = "expired" };

                // A 403 error must leave the member signed in. Only code 401 counts as a bad
                // session key, as the next line shows.
                Assert.False(vm.IsSessionKeyNotCorrect(new GetProfileResponse { Success = false, Error = new ResponseError { Code = 403 } }));
                Assert.True(App.Instance.IsRegistered);
                Assert.True(vm.IsSessionKeyNotCorrect(new GetProfileResponse { Success = false, Error = new ResponseError { Code = 401 } }));
            });

            // The move to the guest menu is waited for with WaitFor rather than checked at once,
            // and the cleared User, Is3User and token are checked only after it.
            Assert.True(_app.WaitFor(() => _app.Navigator.CurrentPageKey == "MainMenuForGuest"));
            Assert.Null(App.Instance.User);
            Assert.Null(App.Instance.Is3User);
            Assert.Null(App.Instance.Is3IdToken);
        }

        [Fact]
        public void My_page_validators_check_the_bank_account_and_only_the_first_Residents_years()
        {
            _app.Run(() =>
            {
                // Residents is "1", so only the 1980 entry is validated and the 1850 entry is
                // ignored. Card "1234" then gives the only error.
                App.Instance.User = new User { UserId = "1", Residents = "1", NewBirthYearResidents = Years(1980, 1850) };
                var vm = new NewMyPageViewModel(null, null, null);
                vm.BankAccountCardNumber = "1234";

                var result = new GarvaVia.ViewModel.Validator.UserValidator { VM = vm }.Validate(vm.User);
                Assert.Equal(AppResources.ErrorInvalidCreditCard, Assert.Single(result.Errors).ErrorMessage);

                // Raising Residents to "2" brings the 1850 entry into the check. The 11-digit card
                // number now passes, leaving the year error as the only one.
                vm.User.Residents = "2";
                vm.BankAccountCardNumber = "12345678903";
                result = new GarvaVia.ViewModel.Validator.UserValidator { VM = vm }.Validate(vm.User);
                Assert.Equal(AppResources.ErrorInvalidYearNumber, Assert.Single(result.Errors).ErrorMessage);

                var cards = new List<CreditCard> { new CreditCard { CardNumber = "12345678903" } };
                // The card list repeats the number held in BankAccountCardNumber, which gives the
                // same-number error.
                result = new GarvaVia.ViewModel.Validator.CreditCardValidator(vm).Validate(cards);
                Assert.Equal(AppResources.ErrorSameBankAccountNumber, Assert.Single(result.Errors).ErrorMessage);

                // Clears the user so later tests in the collection start unregistered.
                App.Instance.User = null;
            });
        }
    }
}
