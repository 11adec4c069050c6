/*
 * Tests the campaign lists and links on the offers, benefits and find-home pages, as well as the
 * tools and ring pages. Tests navigate through the fixture and read a page's menu items or
 * campaign rows. Tapping a campaign or button then shows which page opens and with what data. One
 * test calls CampaignManager directly while the server URL points nowhere, to check the cached
 * fallback and its end-time filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarvaVia.Helpers;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J11 (offers, benefits and campaign links) and J19 (find a home, tools, ring).
    /// </summary>
    [Collection("App")]
    public class CampaignTests
    {
        readonly AppFixture _app;

        public CampaignTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Opens pageKey and taps the campaign of the page whose link contains link.
        /// </summary>
        void TapCampaign(string pageKey, string link)
        {
            // The page type differs for each key, so Model and the command are reached through
            // dynamic, and only the cast to the campaign collection is typed.
            _app.Run(() => _app.Navigator.NavigateTo(pageKey));
            dynamic page = _app.Page;
            // The command takes the campaign's position in the list, so the first link containing
            // the given text is located by index.
            int index = ((OptimizedObservableCollection<CampaignViewModel>)page.Model).ToList().FindIndex(c => c.Model.Link.Contains(link));
            _app.Run(() => page.CampaignImageSelectedCommand.Execute(index));
        }

        [Fact]
        public void The_offers_page_shows_Store_and_Ring_before_the_servers_offer_items_and_the_offer_campaigns()
        {
            _app.StartAsGuest();
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.OfferCampaignKey));

            var page = Assert.IsType<OfferCampaignViewModel>(_app.Page);
            // The two fixed entries come first, then the server's offer items in order; the Link
            // list below shows that the fixed entries carry page names and the server's carry ids.
            Assert.Equal(new[] { "BUTIKKER", "RING", "Bolig og interiør", "Hage", "Elektro", "Strøm og forsikring" }, page.MenuItems.Select(i => i.Name));
            Assert.Equal(new[] { "ChainList", "Ring", "1", "2", "3", "4" }, page.MenuItems.Select(i => i.Link));
            Assert.Equal(new[] { "Smarthus hos Elektrofix", "Malingsbua" }, page.Model.Select(c => c.Model.Name));
        }

        [Fact]
        public void Campaign_links_open_a_web_page_a_store_with_its_chain_and_a_chain()
        {
            _app.StartAsGuest();
            // Waits until the background load has stored chain 3 locally, because the store-link
            // check below expects that chain's name.
            Assert.True(_app.WaitFor(() => new StoreManager().GetChainFromLocal(3) != null));

            TapCampaign(ViewModelLocator.FindHomeKey, "http");
            // A web link opens the external page at the fixture server's base URL plus the link's
            // path.
            Assert.Equal(_app.Server.BaseUrl + "/finnbolig/nye-prosjekter", Assert.IsType<ExternalLinkViewModel>(_app.Page).WebUrl);
            // A store link opens the page for store 6 with its chain attached.
            TapCampaign(ViewModelLocator.OfferCampaignKey, "storedetail&id=6");
            var store = Assert.IsType<StoreDetailViewModel>(_app.Page);
            Assert.Equal(6, store.Model.StoreId);
            Assert.Equal("Elektrofix", store.Chain.Name);
            TapCampaign(ViewModelLocator.OfferCampaignKey, "chaindetail&id=1");
            Assert.Equal("Malingsbua", Assert.IsType<ChainDetailsViewModel>(_app.Page).Model.Name);
        }

        [Fact]
        public void A_page_link_opens_that_page_with_its_product_and_a_page_without_an_id_only_for_a_member()
        {
            _app.StartAsGuest();
            // As a guest, a page link without an id leaves the benefits page open instead of
            // opening the bonus page.
            TapCampaign(ViewModelLocator.MemberBenefitsKey, "page=bonus&");
            Assert.Equal(ViewModelLocator.MemberBenefitsKey, _app.Navigator.CurrentPageKey);
            TapCampaign(ViewModelLocator.MemberBenefitsKey, "page=productdetail&id=104");
            Assert.Equal(104, Assert.IsType<ProductDetailsViewModel>(_app.Page).Model.Single().Model.ProductId);

            // After signing in, the same link opens the bonus page.
            _app.SignIn("ola.nordmann@example.no", "Ola12345");
            TapCampaign(ViewModelLocator.MemberBenefitsKey, "page=bonus&");
            Assert.IsType<BonusViewModel>(_app.Page);
        }

        [Fact]
        public void Only_cached_campaigns_that_have_not_ended_stand_in_when_the_server_fails()
        {
            var manager = new CampaignManager();
            // Caches one campaign that ended yesterday and one that ends tomorrow, both under the
            // benefit type.
            manager.SaveCampaignsToLocal(new List<Campaign>
            {
                new Campaign { CampaignId = 9001, Name = "Ended", EndTime = DateTime.Now.AddDays(-1) },
                new Campaign { CampaignId = 9002, Name = "Running", EndTime = DateTime.Now.AddDays(1) }
            }, CampaignType.Benefit);
            // With the server unreachable, GetCampaigns has only this cache to draw on.
            Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", "http://127.0.0.1:1");
            try
            {
                var result = manager.GetCampaigns(CampaignType.Benefit).Result;

                Assert.Equal(new[] { "Running" }, result.Campaigns.Select(c => c.Name));
                // HasUpdated stays false because the campaigns came from the cache and not from
                // the server.
                Assert.False(result.HasUpdated);
            }
            finally
            {
                // Restores the fixture server's URL for the tests that follow.
                Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", _app.Server.BaseUrl);
            }
        }

        [Fact]
        public void The_find_home_menu_puts_Tools_third_and_Tools_lists_the_tool_links()
        {
            _app.StartAsGuest();
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.FindHomeKey));
            var findHome = Assert.IsType<NewFindHomeViewModel>(_app.Page);
            // The tools entry sits third among the find-home menu items.
            Assert.Equal(new[] { "Finn bolig", "Bli medlem", "VERKTØY", "Forkjøpsrett", "Boligkreditt" }, findHome.MenuItems.Select(i => i.Name));

            // The button command takes a name and link pair, and the link "Tools" opens the tools
            // page.
            _app.Run(() => findHome.ButtonClickCommand.Execute(Tuple.Create("VERKTØY", "Tools")));
            var tools = Assert.IsType<ToolsViewModel>(_app.Page);
            // Taps the first tool with its own name and link, which opens an external page on the
            // fixture server.
            _app.Run(() => tools.ButtonClickCommand.Execute(Tuple.Create(tools.MenuItems[0].Name, tools.MenuItems[0].Link)));
            Assert.Equal(_app.Server.BaseUrl + "/verktoy/lanekalkulator", Assert.IsType<ExternalLinkViewModel>(_app.Page).WebUrl);
        }

        [Fact]
        public void Ring_shows_the_servers_contact_rows_and_a_request_shows_its_receipt()
        {
            _app.SignIn("ola.nordmann@example.no", "Ola12345");
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.RingKey));
            var ring = Assert.IsType<RingViewModel>(_app.Page);
            // The rows keep the server's order and are not sorted by chain id.
            Assert.Equal(new[] { "3", "4", "2" }, ring.Model.Select(r => r.ChainId));

            _app.Dialogs.Clear();
            // Tapping row 1 sends a request, and the fixture records the server's receipt as a
            // titled dialog.
            _app.Run(() => ring.ButtonClickCommand.Execute(1));
            Assert.Equal(new[] { "Melding: Takk! Strømavtalen ringer deg i morgen." }, _app.Dialogs);
        }
    }
}
