/*
 * Drives an offers screen that shows products filtered to the user's location, alongside lists of
 * store chains and stores from the same category. Products load first from the local database and
 * then from the web. Each time they are sorted by the current order and kept only if linked to
 * stores with no coordinates or to the single cached store nearest the picked or GPS position.
 * ApplyDefaultValue is the entry point: it creates Model, Stores and Chains and then runs the load
 * commands that fill them. The action index switches between the product list, a map and a store
 * list, and taps open detail screens built from this data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GeoJSON.Net.Geometry;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class ChainListViewModel : BaseViewModel<OptimizedObservableCollection<ProductViewModel>, ProductViewModel>
    {
        private int _numberOfProduct;
        private int _orderBy;
        private int _currentActionIndex;
        private string _textHeader;
        private double _lat;
        private double _long;
        private bool _categoryHidden;
        private bool _mapHidden;
        private bool _storesHidden;
        private bool _storeListHidden;
        private bool _isRefreshing;
        private RelayCommand<int> _showProductDetailCommand;
        private RelayCommand<int> _showChainDetailCommand;
        private RelayCommand _loadProductsCommand;
        private RelayCommand _backCommand;
        private RelayCommand _nextCommand;
        private bool _showLoadingMore;
        private OptimizedObservableCollection<ProductViewModel> _filterProducts;
        private RelayCommand<ChainListViewModel.OrderBy> _orderByCommand;
        private RelayCommand<int> _actionIndexChangedCommand;
        private RelayCommand _storesCommand;
        private RelayCommand _loadChainsCommand;
        private RelayCommand _loadStoresCommand;
        /// <summary>
        /// Starts as Recent and is read by OrderProductModels whenever products are loaded or
        /// reordered.
        /// </summary>
        private ChainListViewModel.OrderBy _currentOrderBy = ChainListViewModel.OrderBy.Recent;
        private RelayCommand _goToAllCommand;
        private DateTime _currentTime = DateTime.Now;
        /// <summary>
        /// Compared in ApplyDefaultValue with the newest CreatedDate among loaded products; while
        /// it is MinValue it is never the newer one, so cached products are kept.
        /// </summary>
        private DateTime _newestProductOnServer = DateTime.MinValue;
        /// <summary>
        /// Category passed to the chain, store and product lookups; protected so subclasses can set
        /// it.
        /// </summary>
        protected string _categoryId;

        public override OptimizedObservableCollection<ProductViewModel> Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                base.Model = value;
            }
        }

        /// <summary>
        /// Products narrowed to the current location and kept in the current sort order; product
        /// detail navigation indexes into this list.
        /// </summary>
        public OptimizedObservableCollection<ProductViewModel> FilterProducts
        {
            get
            {
                // An empty list is refilled from Model in place on every read, so a view bound to
                // it sees the products. When location filtering yields nothing, each read repeats
                // the filtering.
                if (_filterProducts == null)
                {
                    _filterProducts = new OptimizedObservableCollection<ProductViewModel>();
                }
                if (_filterProducts.Count == 0)
                {
                    _filterProducts.Reset(GetFilterProductListByLocation(Model.ToList()));
                }
                return _filterProducts;
            }
            set
            {
                _filterProducts = value;
            }
        }

        public OptimizedObservableCollection<StoreViewModel> Stores
        {
            get;
            set;
        }

        public OptimizedObservableCollection<ChainViewModel> Chains
        {
            get;
            set;
        }

        public string CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public bool ShowLoadingMore
        {
            get
            {
                return _showLoadingMore;
            }
            set
            {
                Set(() => ShowLoadingMore, ref _showLoadingMore, value);
            }
        }

        /// <summary>
        /// Setting runs ActionIndexChangedCommand, which updates the visible panels and then stores
        /// the index read back here.
        /// </summary>
        public int CurrentActionIndex
        {
            get
            {
                return _currentActionIndex;
            }
            set
            {
                ActionIndexChangedCommand.Execute(value);
            }
        }

        public bool CategoryHidden
        {
            get
            {
                return _categoryHidden;
            }
            set
            {
                Set(() => CategoryHidden, ref _categoryHidden, value);
            }
        }

        public bool MapHidden
        {
            get
            {
                return _mapHidden;
            }
            set
            {
                Set(() => MapHidden, ref _mapHidden, value);
            }
        }

        public bool StoresHidden
        {
            get
            {
                return _storesHidden;
            }
            set
            {
                Set(() => StoresHidden, ref _storesHidden, value);
            }
        }

        public bool StoreListHidden
        {
            get
            {
                return _storeListHidden;
            }
            set
            {
                Set(() => StoreListHidden, ref _storeListHidden, value);
            }
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                Set(() => IsRefreshing, ref _isRefreshing, value);
            }
        }

        public string TextHeader
        {
            get
            {
                return _textHeader;
            }
            set
            {
                Set(() => TextHeader, ref _textHeader, value);
            }
        }

        public RelayCommand StoresCommand
        {
            get
            {
                return DoCommand(ref _storesCommand, () => Navigator.NavigateTo("StoreList"), canExecute: null);
            }
        }

        /// <summary>
        /// Fetches chains for the category from the server and falls back to locally saved chains
        /// when the response fails. It then rebuilds Chains and loads stores. Chains must already
        /// exist, as ApplyDefaultValue ensures before running it.
        /// </summary>
        public RelayCommand LoadAllChainsCommand
        {
            get
            {
                return DoCommand(ref _loadChainsCommand, async () =>
                {
                    var storeManager = new StoreManager();
                    var response = await storeManager.GetAllChains(_categoryId);
                    // Hides the loading indicator as soon as the request returns, whether it
                    // succeeded or not.
                    _loading.Hide();
                    var chains = new List<Chain>();
                    if (response.Success)
                    {
                        chains = response.Data;
                    }
                    else
                    {
                        chains = storeManager.GetChainsFromLocal(_categoryId);
                    }

                    List<ChainViewModel> chainVms = new List<ChainViewModel>();
                    if (chains != null && chains.Count > 0)
                    {
                        ChainViewModel chainVm = null;
                        foreach (var chain in chains)
                        {
                            chainVm = new ChainViewModel(chain);
                            chainVms.Add(chainVm);
                        }
                    }
                    Chains.Reset(chainVms);

                    // Stores are loaded only after chains, from the cache for the same category.
                    LoadAllStoresCommand.Execute(null);
                });
            }
        }

        public RelayCommand LoadAllStoresCommand
        {
            get
            {
                // Reads stores for the category from the cache only, with no web request, and
                // replaces Stores with them.
                return DoCommand(ref _loadStoresCommand, () =>
                {
                    StoreManager manager = new StoreManager();
                    var stores = new List<Store>();
                    stores = manager.GetStoresFromCached(_categoryId);
                    ResetStores(stores);
                });
            }
        }

        public RelayCommand<int> ActionIndexChangedCommand
        {
            get
            {
                return DoCommand(ref _actionIndexChangedCommand, (int actionIndex) =>
                {
                    // Index 2 shows the map and index 3 the store list. Every other index is cast
                    // to OrderBy and shows the product list, so 0 sorts by Recent and 1 by Alpha.
                    // An index such as 4 becomes an unnamed OrderBy value, which
                    // OrderProductModels sorts like Recent.
                    if (actionIndex == 2)
                    {
                        MapHidden = false;
                        StoreListHidden = true;
                        CategoryHidden = true;
                    }
                    else if (actionIndex == 3)
                    {
                        MapHidden = true;
                        StoreListHidden = false;
                        CategoryHidden = true;
                    }
                    else
                    {
                        ChainListViewModel.OrderBy orderBy = (ChainListViewModel.OrderBy)actionIndex;
                        OrderByCommand.Execute(orderBy);
                        StoreListHidden = true;
                        CategoryHidden = false;
                        MapHidden = true;
                    }
                    // Stored after the panels change so CurrentActionIndex reads the latest
                    // selection.
                    _currentActionIndex = actionIndex;
                });
            }
        }

        public RelayCommand<ChainListViewModel.OrderBy> OrderByCommand
        {
            get
            {
                return DoCommand(ref _orderByCommand, (ChainListViewModel.OrderBy orderBy) =>
                {
                    // Reorders only when the order actually changes, and only FilterProducts;
                    // Model takes the new order on the next load.
                    if (_currentOrderBy != orderBy)
                    {
                        _currentOrderBy = orderBy;
                        // OrderProductModels returns an array, so the current contents are copied
                        // before FilterProducts is reset with them.
                        FilterProducts.Reset(OrderProductModels(FilterProducts));
                    }
                });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public RelayCommand NextCommand
        {
            get
            {
                return DoCommand(ref _nextCommand, () => Navigator.NavigateTo("StoreList"));
            }
        }

        public RelayCommand<int> ShowChainDetailCommand
        {
            get
            {
                return DoCommand(ref _showChainDetailCommand, (int chainIndex) =>
                    {

                    // A chain with its own URL opens that link instead of any store screen.
                    if (Chains[chainIndex].Model != null && !string.IsNullOrEmpty(Chains[chainIndex].Model.ChainUrl))
                        {
                            Navigator.NavigateTo("ExternalLink", Chains[chainIndex].Model.ChainUrl);
                            return;
                        }

                    // Without a URL, the chain's stores are looked up in the local store data
                    // first.
                    var manager = new StoreManager();
                    var chainId = Chains[chainIndex].Model.ChainId;
                    var stores = manager.GetChainStoresFromLocal(chainId);

                    //Do 2 more checks on cached data
                    if (stores?.Count == 0)
                    {
                        if (StoreManager.CachedStores?.Count > 0)
                        {
                            stores = StoreManager.CachedStores.FindAll(s => s.ChainId == chainId);
                        }
                    }

                    // Exactly one store goes straight to its detail screen; zero or several stores
                    // go to the chain detail screen, which lists them.
                    if (stores.Count == 1)
                    {
                        var store = stores[0];
                        // A store without its own logo borrows the chain's logo for the detail
                        // screen.
                        store.Logo = string.IsNullOrEmpty(store.Logo) ? Chains[chainIndex].Model.Logo : store.Logo;

                        var storeDetailVM = new StoreDetailViewModel(store);
                        storeDetailVM.Chain = Chains[chainIndex].Model;
                        Navigator.NavigateTo("StoreDetail", storeDetailVM);
                        return;
                    }

                    Loading.Show();
                    var chainDetail = new GarvaVia.ViewModel.ChainDetailsViewModel(Chains[chainIndex].Model);
                    chainDetail.Stores = new OptimizedObservableCollection<StoreViewModel>(stores.Select(i => new StoreViewModel(i)));
                    Loading.Hide();
                    Navigator.NavigateTo("ChainDetail", chainDetail);
                });
            }
        }

        public RelayCommand<int> ShowProductDetailCommand
        {
            get
            {
                return DoCommand(ref _showProductDetailCommand, (int productIndex) =>
                {
                    // Hands the whole filtered list to the shared detail view model, so the tapped
                    // index selects the same product and paging through details follows the
                    // filtered order.
                    var detailVM = BaseApp<User>.Instance.Locator.ProductDetails;
                    detailVM.BuildModel(FilterProducts.ToList());
                    detailVM.CurrentProductIndex = productIndex;
                    Navigator.NavigateTo("ProductDetail", detailVM);
                });
            }
        }

        public RelayCommand GoToAllCommand
        {
            get
            {
                return DoCommand(ref _goToAllCommand, () => { Navigator.NavigateTo("LocationPicker"); });
            }
        }

        public RelayCommand LoadProductsCommand
        {
            get
            {
                // Shows local products at once, then replaces them with the server's list; when
                // the request fails, the local products are loaded again instead.
                return DoCommand(ref _loadProductsCommand, async () =>
                {
                    #region Load DB products

                    //Load local DB
                    var productItems = LoadProducts();
                    var orderedList = OrderProductModels(productItems.Select(m => new ProductViewModel(m)));
                    // FilterProducts is filled before Model is reset, both from the same sorted
                    // list.
                    FilterProducts.Reset(GetFilterProductListByLocation(orderedList?.ToList()));
                    Model.Reset(orderedList);

                    #endregion DB

                    #region Load Web products

                    IsRefreshing = true;

                    // Page size is 10000, so with 250 products already loaded this asks for page
                    // 250 / 10000 + 1 = 1; page 2 is requested only once Model holds 10000 or
                    // more.
                    var pageNumber = (Model.Count / 10000) + 1;

                    var productManager = new ProductManager();
                    GetProductsResponse response = await productManager.GetProducts(pageNumber, _orderBy,
                                                         10000, _categoryId);
                    productItems = null;
                    if (response.Success)
                    {
                        // A successful response with no product list yields an empty list, which
                        // clears both collections.
                        productItems = response.Data.Products ?? new List<ProductItem>();
                    }
                    else
                    {
                        productItems = LoadProducts();
                    }
                    orderedList = OrderProductModels(productItems.Select(m => new ProductViewModel(m)));
                    FilterProducts.Reset(GetFilterProductListByLocation(orderedList?.ToList()));
                    Model.Reset(orderedList);

                    IsRefreshing = false;

                    #endregion Web
                });
            }
        }

        public ChainListViewModel()
        {
            // Resolves the navigation and loading services from the service locator.
            _navigator = ServiceLocator.Current.GetInstance<IBBLNavigationService>();
            _loading = ServiceLocator.Current.GetInstance<ILoadingService>();
        }

        /// <summary>
        /// Marks this constructor as the one the MvvmLight container uses; it also supplies the
        /// dialog service that ApplyDefaultValue uses for the location alert.
        /// </summary>
        [PreferredConstructor]
        public ChainListViewModel(IBBLNavigationService navigationService, ILoadingService loadingService, GalaSoft.MvvmLight.Views.IDialogService dialog)
        {
            _navigator = navigationService;
            _loading = loadingService;
            _dialog = dialog;
        }

        public override async void ApplyDefaultValue()
        {
            TextHeader = AppResources.Offer;

            //INFO: Use this check to force reload product on back-from-detail
            if (Model != null)
            {
                // Products with no CreatedDate count as MinValue. With an empty Model the local
                // date equals the server date, so nothing is deleted; when the server's newest
                // product is newer, local products are deleted and Model emptied so the load below
                // runs again.
                var productCacheDates = Model.Select(d => d.Model.CreatedDate ?? DateTime.MinValue);
                DateTime localNewestProduct = (productCacheDates != null && productCacheDates.Count() > 0) ? productCacheDates.Max() : _newestProductOnServer;
                if (_newestProductOnServer > localNewestProduct)
                {
                    //INFO: Delete all old product products and get new one from web
                    var manager = new ProductManager();
                    manager.DeleteAllProducts();
                    Model.Clear();
                }
            }

            // A missing or empty Model means a fresh load: the three collections are created first
            // because the load commands write into them.
            if (Model == null || (Model != null && Model.Count == 0))
            {
                Model = new OptimizedObservableCollection<ProductViewModel>();
                Stores = new OptimizedObservableCollection<StoreViewModel>();
                Chains = new OptimizedObservableCollection<ChainViewModel>();

                LoadProductsCommand.Execute(null);
                LoadAllChainsCommand.Execute(null);
            }

            // With all four coordinates zero (no GPS position and no picked location), the user is
            // told and sent to the location picker, since location filtering returns no products
            // then.
            if ((App.Long == 0 && App.Lat == 0) && (App.LocationPickerLong == 0 && App.LocationPickerLat == 0))
            {
                _dialog.ShowMessage(UserManager.Company.LocationAlert, AppResources.LabelNotice, AppResources.ButtonOK, new Action(
                    () =>
                    {
                        Navigator.NavigateTo("LocationPicker");
                    }));
            }
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            // Adds a screen view event for this list to the base behaviour report.
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign_Offers_ChainList", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }

        /// <summary>
        /// Local product source for the first display and the fallback when the web request fails;
        /// subclasses can override it to load a different set.
        /// </summary>
        protected virtual List<ProductItem> LoadProducts()
        {
            var manager = new ProductManager();
            return manager.GetProductsFromLocal("");
        }

        /// <summary>
        /// Null or empty input leaves Stores empty.
        /// </summary>
        protected void ResetStores(List<Store> storeItems)
        {
            var storeVMs = new List<StoreViewModel>();

            StoreViewModel storeVm = null;
            if (storeItems != null && storeItems.Count > 0)
            {
                foreach (var store in storeItems)
                {
                    storeVm = new StoreViewModel(store);
                    storeVMs.Add(storeVm);
                }
            }
            Stores.Reset(storeVMs);
        }

        #region Filter By Location

        /// <summary>
        /// Alpha sorts ascending by OrderByAlpha; any other order sorts descending by
        /// OrderByRecent. The result is copied to an array so callers can reset the source
        /// collection with it.
        /// </summary>
        private IEnumerable<ProductViewModel> OrderProductModels(IEnumerable<ProductViewModel> productModels)
        {
            if (_currentOrderBy == OrderBy.Alpha)
            {
                return productModels.OrderBy(i => i.Model.OrderByAlpha).ToArray();
            }
            else
            {
                return productModels.OrderByDescending(i => i.Model.OrderByRecent).ToArray();
            }
        }

        /// <summary>
        /// Returns a new collection. It is empty when there is no location, no cached stores or no
        /// products; otherwise it keeps products tied to any cached store without coordinates or to
        /// the one cached store closest to the current position.
        /// </summary>
        private OptimizedObservableCollection<ProductViewModel> GetFilterProductListByLocation(List<ProductViewModel> productVMs)
        {
            if ((App.Long == 0 && App.Lat == 0) && (App.LocationPickerLong == 0 && App.LocationPickerLat == 0))
            {
                return new OptimizedObservableCollection<ProductViewModel>(); //If not have location, do not allow user see all product
            }

            var stores = StoreManager.CachedStores;
            if (stores == null || productVMs == null || stores.Count == 0 || productVMs.Count == 0)
            {
                return new OptimizedObservableCollection<ProductViewModel>();
            }

            double latitude = 0;
            double longitude = 0;
            GetCurrentLocation(ref latitude, ref longitude);

            //INFO: Find cached stores with no GPS coordinates
            var noLocationStores = FindStoresHaveNoLocation();

            //INFO: Find cached store closest to current location
            var closestStore = FindClosestStore(latitude, longitude);
            if (closestStore != null)
            {
                noLocationStores.Add(closestStore); //INFO: Now target store list has stores with no GPS coordinates + closest store to current position
            }

            return FindProductsBelongToTargetStores(productVMs, noLocationStores);
        }

        /// <summary>
        /// Uses the picked location only when both its coordinates are non-zero, otherwise GPS
        /// under the same rule; if neither qualifies, the caller's values stay as passed (0 and 0
        /// here).
        /// </summary>
        private void GetCurrentLocation(ref double latitude, ref double longitude)
        {
            if (App.LocationPickerLat != 0 && App.LocationPickerLong != 0)
            {
                latitude = App.LocationPickerLat;
                longitude = App.LocationPickerLong;
                return;
            }

            if (App.Long != 0 && App.Lat != 0)
            {
                latitude = App.Lat;
                longitude = App.Long;
                return;
            }
        }

        /// <summary>
        /// A product is kept when any of its RelatedStoreIds matches a target store's StoreId.
        /// </summary>
        private OptimizedObservableCollection<ProductViewModel> FindProductsBelongToTargetStores(List<ProductViewModel> productVMs, List<Store> targetStores)
        {
            return new OptimizedObservableCollection<ProductViewModel>(productVMs.Where(p =>
            {
                if (p.Model.RelatedStoreIds.Length == 1) //If product is only related to only store
                    return targetStores.Exists(s => s.StoreId == p.Model.RelatedStoreIds[0]);

                //INFO: Product is related to several stores
                var relatedStores = from store in targetStores
                                    join storeId in p.Model.RelatedStoreIds on store.StoreId equals storeId
                                    select new { store, storeId };

                if (relatedStores == null)
                    return false;

                // A product with no related store ids joins to nothing and is dropped.
                return relatedStores.Count() > 0;
            }));
        }

        /// <summary>
        /// Stores whose latitude and longitude are both exactly 0 count as having no coordinates.
        /// </summary>
        private List<Store> FindStoresHaveNoLocation()
        {
            return StoreManager.CachedStores.Where(s => s.Latitude == 0 && s.Longitude == 0).ToList();
        }

        /// <summary>
        /// Keeps the store with the smaller distance to the given point at each step, so a tie
        /// keeps the earlier store. Aggregate needs a non-empty list, which
        /// GetFilterProductListByLocation checks before calling.
        /// </summary>
        private Store FindClosestStore(double latitude, double longitude)
        {
            return StoreManager.CachedStores.Aggregate((curMin, x) => (curMin == null || BaseMapUtils.Distance(x.Latitude, x.Longitude, latitude, longitude, 'K') <
              BaseMapUtils.Distance(curMin.Latitude, curMin.Longitude, latitude, longitude, 'K') ? x : curMin));
        }

        #endregion Filter By Location

        /// <summary>
        /// Values 0 and 1 match action indices 0 and 1 in ActionIndexChangedCommand.
        /// </summary>
        public enum OrderBy
        {
            Recent = 0,
            Alpha
        }
    }
}
