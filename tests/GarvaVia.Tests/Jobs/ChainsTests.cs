/*
 * Tests the chain list and its offers, plus the store, chain, map and product pages reached from
 * it, and the benefit search, all as a guest. Most tests start through OpenChainList. It signs
 * out, clears the picked location and the stored products, restarts the app and waits for the
 * offers to be stored again. It then reloads them on the chain list. Tests that change the static
 * App location or the server URL reset them in finally blocks, because later tests share that
 * state and the fixture.
 */
using System;
using System.Linq;
using GarvaVia.Tests.Support;
using GarvaVia.ViewModel;
using Xunit;

namespace GarvaVia.Tests.Jobs
{
    /// <summary>
    /// J12-J17: the chain list and its offers, chain and store pages, a chain's offers, the product
    /// page and the benefit search, for a guest (the company's position counts as the device's).
    /// </summary>
    [Collection("App")]
    public class ChainsTests
    {
        readonly AppFixture _app;

        public ChainsTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// A guest start with no picked location; once the guest menu's background load (no one awaits
        /// it) has stored the offers, the chain list as a pull to refresh reloads it.
        /// </summary>
        ChainListViewModel OpenChainList()
        {
            // Everything runs in one _app.Run before Start, so the app starts signed out and
            // without a location. Deleting the products first means the wait below only passes
            // once a fresh load has stored them.
            _app.Run(() => { App.Instance.User = null; App.Instance.Is3IdToken = null; new UserManager().SaveLocationPicker(new LocationPicker()); new ProductManager().DeleteAllProducts(); });
            _app.Start();
            // The test fails if WaitFor does not see any stored products.
            Assert.True(_app.WaitFor(() => new ProductManager().GetProductsFromLocal().Count > 0));
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.ChainListKey));
            var chainList = Assert.IsType<ChainListViewModel>(_app.Page);
            // Reloading on the page makes its lists reflect the offers that were just stored.
            _app.Run(() => chainList.LoadProductsCommand.Execute(null));
            return chainList;
        }

        /// <summary>
        /// Returns the row position of a chain id, because the chain commands take a row index.
        /// </summary>
        static int IndexOfChain(ChainListViewModel chainList, int chainId)
        {
            return chainList.Chains.ToList().FindIndex(c => c.Model.ChainId == chainId);
        }

        [Fact]
        public void Without_a_picked_location_the_offers_are_those_of_the_store_closest_to_the_company()
        {
            var chainList = OpenChainList();

            // Elektrofix Oslo City (store 6) is next to the company; store 7 has no coordinates.
            Assert.Equal(new[] { 106, 107, 108 }, chainList.FilterProducts.Select(p => p.Model.ProductId).OrderBy(id => id));
            // Model holds all 8 offers, while FilterProducts holds only the closest store's three.
            Assert.Equal(8, chainList.Model.Count);

            // The list the screen shows fills in when the offers load while it is empty.
            var shown = chainList.FilterProducts;
            // The same collection instance is cleared, so the reload has to refill that instance.
            _app.Run(() => shown.Clear());
            _app.Run(() => chainList.LoadProductsCommand.Execute(null));
            Assert.Equal(3, shown.Count);
        }

        [Fact]
        public void An_offer_sold_where_the_device_stands_shows_no_distance()
        {
            // A GPS fix at Malingsbua Majorstuen (store 2), where offer 102 is sold.
            App.LocationService = LocationService.GPS;
            App.Lat = 59.9295;
            App.Long = 10.7151;
            try
            {
                // Offer 102 is matched to store 2, where the device stands, so its distance text
                // is empty.
                var offer = OpenChainList().Model.First(p => p.Model.ProductId == 102);

                Assert.Equal(2, offer.Store.StoreId);
                Assert.Equal("", offer.Distance);
            }
            finally
            {
                // Resets the static location to no GPS at zero, so later tests fall back to the
                // company position again.
                App.LocationService = LocationService.NoGPS;
                App.Lat = 0;
                App.Long = 0;
            }
        }

        [Fact]
        public void The_offers_sort_by_title_and_latest_end_time()
        {
            var chainList = OpenChainList();

            // Index 1 sorts by name. Index 0 sorts by end time with the latest first, which puts
            // 108 first.
            _app.Run(() => chainList.ActionIndexChangedCommand.Execute(1));
            Assert.Equal(new[] { "Rabatt på varmepumpe", "Smarthus-pakke", "Strøm til medlemspris" }, chainList.FilterProducts.Select(p => p.Model.Name));
            _app.Run(() => chainList.ActionIndexChangedCommand.Execute(0));
            Assert.Equal(new[] { 108, 107, 106 }, chainList.FilterProducts.Select(p => p.Model.ProductId));
        }

        [Fact]
        public void A_chain_with_several_stores_opens_the_chain_page_and_one_with_a_single_store_that_store()
        {
            var chainList = OpenChainList();

            // Chain 1 has three stores, so its row opens the chain page that lists them.
            _app.Run(() => chainList.ShowChainDetailCommand.Execute(IndexOfChain(chainList, 1)));
            var chain = Assert.IsType<ChainDetailsViewModel>(_app.Page);
            Assert.Equal("Malingsbua", chain.Model.Name);
            Assert.Equal(new[] { 1, 2, 3 }, chain.Stores.Select(s => s.Model.StoreId).OrderBy(id => id));

            // Going back returns to the same chainList, so the row indexes are still valid.
            _app.Run(() => _app.Navigator.GoBack());
            // Chain 3 has a single store, so its row opens that store's page directly.
            _app.Run(() => chainList.ShowChainDetailCommand.Execute(IndexOfChain(chainList, 3)));
            var store = Assert.IsType<StoreDetailViewModel>(_app.Page);
            Assert.Equal("Elektrofix Oslo City", store.Model.Name);
            Assert.Equal("Elektrofix", store.Chain.Name);
        }

        [Fact]
        public void A_store_page_opens_its_map_and_its_offers_and_a_chain_page_the_map_of_its_stores()
        {
            var chainList = OpenChainList();
            _app.Run(() => chainList.StoresCommand.Execute(null));
            var stores = Assert.IsType<StoreListViewModel>(_app.Page);
            // Store 1's row is found by id, because the command takes a position.
            _app.Run(() => stores.ShowStoreDetailCommand.Execute(stores.Model.ToList().FindIndex(s => s.Model.StoreId == 1)));
            var store = Assert.IsType<StoreDetailViewModel>(_app.Page);

            _app.Run(() => store.OpenMapCommand.Execute(null));
            Assert.Equal("Malingsbua Grünerløkka", Assert.IsType<StoreMapViewModel>(_app.Page).Model.Name);
            _app.Run(() => _app.Navigator.GoBack());
            _app.Run(() => store.OpenProductsCommand.Execute(null));
            var products = Assert.IsType<StoreProductsViewModel>(_app.Page);
            // Under the default order store 1 shows offer 102 before 101, and index 1 reverses
            // them.
            Assert.Equal(new[] { 102, 101 }, products.Model.Select(p => p.Model.ProductId));
            _app.Run(() => products.ActionIndexChangedCommand.Execute(1));
            Assert.Equal(new[] { 101, 102 }, products.Model.Select(p => p.Model.ProductId));

            _app.Run(() => chainList.ShowChainDetailCommand.Execute(IndexOfChain(chainList, 1)));
            // The chain page's map opens under ChainMapKey and shows all three of the chain's
            // stores.
            _app.Run(() => Assert.IsType<ChainDetailsViewModel>(_app.Page).OpenMapCommand.Execute(null));
            Assert.Equal(ViewModelLocator.ChainMapKey, _app.Navigator.CurrentPageKey);
            Assert.Equal(new[] { 1, 2, 3 }, Assert.IsType<StoreMapViewModel>(_app.Page).Stores.Select(s => s.Model.StoreId).OrderBy(id => id));

            // The earlier products page object still runs its commands even after other pages were
            // opened.
            _app.Run(() => products.ShowStoresCommand.Execute(null));
            Assert.NotEmpty(products.Stores);
            // With no offers stored and no server, the store's offers are empty.
            _app.Run(() => new ProductManager().DeleteAllProducts());
            // Pointing the server URL at an unreachable endpoint leaves the reload with neither
            // stored offers nor a server.
            Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", "http://127.0.0.1:1");
            try
            {
                _app.Run(() => products.LoadProductsCommand.Execute(null));
                Assert.True(products.ShowEmptyLabel);
                Assert.Empty(products.Model);
            }
            finally
            {
                Environment.SetEnvironmentVariable("GARVAVIA_SERVER_URL", _app.Server.BaseUrl);
            }
        }

        [Fact]
        public void A_chains_row_opens_the_offers_of_that_chains_stores()
        {
            var chainList = OpenChainList();

            // The row's own command opens a product list headed with the chain name that holds
            // only the offers of that chain's stores.
            _app.Run(() => chainList.Chains[IndexOfChain(chainList, 2)].OpenChainStoresCommand.Execute(null));

            var products = Assert.IsType<ProductListViewModel>(_app.Page);
            Assert.Equal("Hagesenteret", products.TextHeader);
            Assert.Equal(new[] { 104, 105 }, products.Model.Select(p => p.Model.ProductId).OrderBy(id => id));
        }

        [Fact]
        public void A_link_to_one_product_loads_it_from_the_server_and_shows_its_information()
        {
            _app.Start();
            // Deleting the stored products means the page has to load product 107 from the server.
            _app.Run(() => new ProductManager().DeleteAllProducts());
            _app.Dialogs.Clear();

            // The id is passed as a string, and ShowOnlyOneProduct limits the page to that one
            // product.
            _app.Run(() => _app.Navigator.NavigateTo(ViewModelLocator.ProductDetailsKey, new ProductDetailParam { ProductId = "107", ShowOnlyOneProduct = true }));
            var page = Assert.IsType<ProductDetailsViewModel>(_app.Page);
            Assert.Equal(new[] { 107 }, page.Model.Select(p => p.Model.ProductId));
            _app.Run(() => page.ShowProductInfoCommand.Execute(null));

            // The info dialog shows the product name followed by the long description of
            // CurrentProduct.
            Assert.Equal(new[] { "Rabatt på varmepumpe: " + page.CurrentProduct.LongDescription }, _app.Dialogs);
        }

        [Fact]
        public void The_benefit_search_matches_a_chains_summary_and_text_in_any_case()
        {
            _app.Start();
            // A term typed before the chains have loaded finds nothing yet.
            _app.Run(() =>
            {
                _app.Navigator.NavigateTo(ViewModelLocator.SearchBenefits);
                ((SearchBenefitsViewModel)_app.Page).SearchCommand.Execute("SMARTHUS");
            });
            var search = Assert.IsType<SearchBenefitsViewModel>(_app.Page);

            // Searching again once the page is open finds the match, even though the term is typed
            // in upper case.
            _app.Run(() => search.SearchCommand.Execute("SMARTHUS"));

            Assert.Equal(new[] { "Elektrofix" }, search.CurrentList.Select(c => c.Model.Name));
        }
    }
}
