/*
 * Checks a guest start against the server's data: the guest main menu with the server's campaigns,
 * the company name, and the menu items cached in the local database. The menu items are stored by
 * work no one awaits, so the test polls the repository until at least eleven are there, then
 * checks for a subset of their names.
 */
using System.Linq;
using GarvaVia.Model;
using GarvaVia.Tests.Support;
using CommonServiceLocator;
using Xunit;

namespace GarvaVia.Tests
{
    [Collection("App")]
    public class StartupTests
    {
        readonly AppFixture _app;

        public StartupTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void A_guest_start_opens_the_guest_main_menu_with_the_servers_campaigns_and_menu_items()
        {
            // The member is cleared first, so the start opens the guest main menu.
            _app.Run(() => App.Instance.User = null);
            _app.Start();

            Assert.Equal("MainMenuForGuest", _app.Navigator.CurrentPageKey);
            var menu = Assert.IsType<MainMenuForGuestViewModel>(_app.Page);
            Assert.Equal(new[] { "Bli med på sommerfesten", "Vårpuss med medlemsrabatt" },
                menu.Model.Select(c => c.Model.Name).OrderBy(t => t));
            Assert.Equal("TALLABEX Boligbyggelag", UserManager.Company.Name);

            var repository = ServiceLocator.Current.GetInstance<BaseSQLiteRepository>();
            Assert.True(_app.WaitFor(() => repository.GetAll<DynamicMenuItem>().Count >= 11));
            Assert.Subset(repository.GetAll<DynamicMenuItem>().Select(i => i.Name).ToHashSet(),
                new[] { "Finn bolig", "Boligkreditt", "Lånekalkulator", "Strømkalkulator", "Hage", "Strøm og forsikring" }.ToHashSet());
        }
    }
}
