/*
 * Checks the analytics events the app records and the location that the chain list filters by.
 * Events are read from the static KeenClient.Events list under a lock on that list. Each test
 * notes the count before it acts and then looks only at events past that index. Sending is work no
 * one awaits, so a test polls with WaitFor. The location test saves an empty location in finally,
 * so later tests start with none picked.
 */
using System.Linq;
using System.Threading;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Keen.Core;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J23 analytics (the events stubs/Keen records) and J22 the location picker, whose point the
    /// chain list filters by.
    /// </summary>
    [Collection("App")]
    public class LocationAndAnalyticsTests
    {
        readonly AppFixture _app;

        public LocationAndAnalyticsTests(AppFixture app)
        {
            _app = app;
        }

        static int EventCount()
        {
            // The count is read under the same lock on the list that Views uses.
            lock (KeenClient.Events)
            {
                return KeenClient.Events.Count;
            }
        }

        /// <summary>
        /// The behaviour events for screen recorded after the first from events.
        /// </summary>
        static JObject[] Views(int from, string screen)
        {
            lock (KeenClient.Events)
            {
                // Skip(from) drops events from earlier tests, and only the "UserBehaviors" bodies
                // are parsed and filtered on UserBehavior.Screen. ToArray runs the deferred query
                // while the lock is still held; without it, enumeration would happen after the
                // lock is released.
                return KeenClient.Events.Skip(from).Where(e => e.Collection == "UserBehaviors").Select(e => JObject.Parse(e.Body))
                    .Where(body => (string)body["UserBehavior"]["Screen"] == screen).ToArray();
            }
        }

        /// <summary>
        /// Opens the contact page and goes back from it, which sends its user behaviour.
        /// </summary>
        void VisitContact()
        {
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.ContactKey));
            // Each step gets its own Run, so the contact page has settled before it is left.
            _app.Run(() => _app.Navigator.GoBack());
        }

        [Fact]
        public void Leaving_a_screen_records_one_view_with_the_screen_id_member_and_device()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345");
            int from = EventCount();

            VisitContact();

            // Exactly one view is expected, and WaitFor allows for a send no one awaits.
            Assert.True(_app.WaitFor(() => Views(from, "Contact").Length == 1));
            // No event carries the behaviour type as its screen, so the two fields are not mixed
            // up.
            Assert.Empty(Views(from, KeenManager.BehaviorType_View));
            var body = Views(from, "Contact")[0];
            Assert.Equal("FCC59EC9-3C19-4540-B78A-C5D2B20ABF7B", (string)body["UserBehavior"]["ScreenId"]);
            Assert.Equal("View", (string)body["UserBehavior"]["BehaviorType"]);
            Assert.Equal("0d6e4c3b-1001-4a2b-9c8d-000000001001", (string)body["Member"]["MemberGuid"]);
            // The device part carries the registration id of the app's push service.
            Assert.Equal(_app.App.Push.RegistrationId, (string)body["Device"]["RegistrationId"]);
        }

        [Fact]
        public void Off_WiFi_no_event_is_recorded()
        {
            _app.Start();
            int from = EventCount();
            // Switched back on in finally, so a failing test does not leave later tests off WiFi.
            _app.App.Network.IsWifiConnected = false;
            try
            {
                VisitContact();
                // With nothing to wait for, a fixed pause gives any send time to show up before
                // the list is checked.
                Thread.Sleep(1000);
            }
            finally
            {
                _app.App.Network.IsWifiConnected = true;
            }
            Assert.Empty(Views(from, "Contact"));
        }

        [Fact]
        public void The_chain_list_shows_the_offers_of_the_store_closest_to_the_picked_location()
        {
            _app.Start();
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.ChainListKey));
            var chainList = Assert.IsType<ChainListViewModel>(_app.Page);
            try
            {
                _app.Run(() => chainList.GoToAllCommand.Execute(null));
                var picker = Assert.IsType<LocationPickerViewModel>(_app.Page);
                // The picker holds the four features from the server.
                Assert.Equal(4, picker.Model.Features.Count);
                // Lillestrøm: its store (5) is the closest; store 7 has no coordinates and always counts.
                _app.Run(() => { picker.Lat = 59.9559; picker.Long = 11.0504; picker.SaveLocationCommand.Execute(null); });

                // Saving the location returns to the same chain-list instance.
                Assert.Same(chainList, _app.Page);
                _app.Run(() => chainList.LoadProductsCommand.Execute(null));
                // The ids are sorted, so the order of the products does not matter.
                Assert.Equal(new[] { 104, 108 }, chainList.FilterProducts.Select(p => p.Model.ProductId).OrderBy(id => id));
            }
            finally
            {
                // Saves an empty LocationPicker, so later tests see no picked location.
                _app.Run(() => new UserManager().SaveLocationPicker(new LocationPicker()));
            }
        }
    }
}
