/*
 * Drives an offers screen that lists products, chains and stores for one category, with no
 * location choice. ApplyDefaultValue is the entry point. It may first drop stored products when
 * the server has newer ones. It then creates fresh Model, Stores and Chains collections and runs
 * the three load commands, which fill them through Reset. Products show the local copy first and
 * are then replaced by the server answer, chains come from the server with a local fallback, and
 * stores come only from caches. Tapping a chain resolves its stores and opens an external link, a
 * single store's detail or the chain's detail.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.Helpers;
using GarvaVia.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace GarvaVia
{
    public class ChainListWithoutLocationPickerViewModel : BaseViewModel<OptimizedObservableCollection<ProductViewModel>, ProductViewModel>
    {
        #region variables

        /// <summary>
        /// Bound header text, set to the offer label in ApplyDefaultValue.
        /// </summary>
        string _textHeader;

        /// <summary>
        /// Category filter passed to the product, chain and store queries; protected, so subclasses
        /// can set it. In the store fallback a null or empty value selects every cached store.
        /// </summary>
        protected string _categoryId;
        /// <summary>
        /// Backing fields handed by ref to DoCommand in the command getters below.
        /// </summary>
        RelayCommand<ProductItemClickedEventArgs> _showProductDetailCommand;
        RelayCommand<int> _showChainDetailCommand;
        RelayCommand _loadProductsCommand;
        RelayCommand _loadChainsCommand;
        RelayCommand _loadStoresCommand;
        /// <summary>
        /// Replaced with a new instance in ApplyDefaultValue, then filled by LoadAllStoresCommand
        /// through ResetStores.
        /// </summary>
        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }
        /// <summary>
        /// Replaced with a new instance in ApplyDefaultValue, then filled by LoadAllChainsCommand
        /// through ResetChains.
        /// </summary>
        public OptimizedObservableCollection<ChainViewModel> Chains { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Resolves the navigation and loading services from the global service locator when the
        /// view model is built without arguments.
        /// </summary>
        public ChainListWithoutLocationPickerViewModel()
        {
            _navigator = ServiceLocator.Current.GetInstance<IBBLNavigationService>();
            _loading = ServiceLocator.Current.GetInstance<ILoadingService>();
        }
        /// <summary>
        /// Marked for MVVM Light's SimpleIoc container, which picks this constructor and injects
        /// both services.
        /// </summary>
        [PreferredConstructor]
        public ChainListWithoutLocationPickerViewModel(IBBLNavigationService navigationService, ILoadingService loadingService)
        {
            _navigator = navigationService;
            _loading = loadingService;
        }

        #endregion

        #region properties

        StoreManager _storeManager;
        /// <summary>
        /// Created on first access and reused. The property name shadows the StoreManager type,
        /// which is why static members of that type are reached through the GarvaVia namespace
        /// further down.
        /// </summary>
        protected StoreManager StoreManager
        {
            get { return _storeManager ?? (_storeManager = new StoreManager()); }
        }

        ProductManager _productManager;
        /// <summary>
        /// Created on first access and reused for local deletes and server fetches.
        /// </summary>
        protected ProductManager ProductManager
        {
            get { return _productManager ?? (_productManager = new ProductManager()); }
        }

        /// <summary>
        /// Set updates the field and raises PropertyChanged when the value differs.
        /// </summary>
        public string TextHeader { get { return _textHeader; } set { Set(() => TextHeader, ref _textHeader, value); } }

        #endregion
        /// <summary>
        /// The collections are recreated before the commands run, because each command body writes
        /// into Model, Stores or Chains.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            TextHeader = AppResources.Offer;
            if (Model != null)
            {
                // A missing creation date counts as DateTime.MinValue through GetValueOrDefault.
                var productDates = from d in Model select d.Model.CreatedDate.GetValueOrDefault();
                // With no local products, the local newest date equals the server date, so the
                // check below is false and nothing is deleted.
                var newestProductLocal = (productDates != null && productDates.Count() > 0) ? productDates.Max() : _newestProductOnServer;
                // Stored products are dropped only when the server date is strictly later than the
                // newest local CreatedDate; equal dates keep them.
                if (_newestProductOnServer > newestProductLocal)
                {
                    ProductManager.DeleteAllProducts();
                    Model.Clear();
                }
            }
            
            Model = new OptimizedObservableCollection<ProductViewModel>();
            Stores = new OptimizedObservableCollection<StoreViewModel>();
            Chains = new OptimizedObservableCollection<ChainViewModel>();
            // The asynchronous command bodies continue after their first await, so product and
            // chain results may land after Stores has already been set.
            LoadProductsCommand.Execute(null);
            LoadAllChainsCommand.Execute(null);
            LoadAllStoresCommand.Execute(null);
        }

        #region commands

        /// <summary>
        /// Load product from local
        /// Send request to server to check if any new product then sync
        /// </summary>
        public RelayCommand LoadProductsCommand
        {
            get
            {
                // The local list is shown first so the screen has content while the server call
                // runs; a successful answer then replaces it entirely.
                return DoCommand(ref _loadProductsCommand, async () =>
               {
                    // load local products first
                   List<ProductItem> localList = LoadProducts();
                   Model.Reset(localList.Select(m => new ProductViewModel(m)));

                   // Page number is derived from the local count at 10000 items per page: 0 local
                   // items gives page 1, and 12000 gives page 2.
                   var page = this.Model.Count / 10000 + 1;
                    GetProductsResponse products = await ProductManager.GetProducts(page, 0, 10000, _categoryId);
                    if (products.Success)
                    {
                        // A success without a product list empties Model; a failed call leaves the
                        // local list in place.
                        var productList = products.Data.Products ?? new List<ProductItem>();
                        Model.Reset(productList.Select(m => new ProductViewModel(m)));
                    }
                });
            }
        }
        /// <summary>
        /// Load all chains of the current category
        /// </summary>
        public RelayCommand LoadAllChainsCommand
        {
            get
            {
                return DoCommand(ref _loadChainsCommand, async () =>
                {
                    GetChainsResponse response = await StoreManager.GetAllChains(_categoryId);
                    // Loading is hidden once the server call returns, whether it succeeded or not.
                    _loading.Hide();
                    List<Chain> list = new List<Chain>();
                    if (response.Success)
                    {
                        list = response.Data;
                    }
                    else
                    {
                        // When the server call fails, the locally stored chains for the category
                        // are used instead.
                        list = StoreManager.GetChainsFromLocal(_categoryId);
                    }
                    ResetChains(list);
                });
            }
        }

        public RelayCommand LoadAllStoresCommand
        {
            get
            {
                // Reads caches only and runs synchronously: the per-category cache first, then the
                // shared CachedStores list filtered here.
                return DoCommand(ref _loadStoresCommand, () =>
                {
                    List<Store> list = new List<Store>();
                    list = StoreManager.GetStoresFromCached(_categoryId);

                    // A null result makes this comparison false. The fallback is then skipped and
                    // ResetStores receives null, which leaves Stores empty.
                    if (list?.Count == 0)
                    {
                        if (GarvaVia.StoreManager.CachedStores?.Count > 0)
                        {
                            int categoryIntId;
                            // An empty category takes every cached store. A numeric one keeps
                            // stores whose RelatedCategoryIds contain it. A non-numeric one leaves
                            // the list empty.
                            if (string.IsNullOrEmpty(_categoryId))
                            {
                                list = GarvaVia.StoreManager.CachedStores;
                            }
                            else if (int.TryParse(_categoryId, out categoryIntId))
                            {
                                list = GarvaVia.StoreManager.CachedStores.FindAll(s => ((IEnumerable<int>)s.RelatedCategoryIds).Contains(categoryIntId));
                            }
                        }
                    }

                    ResetStores(list);
                });
            }
        }
        public RelayCommand<int> ShowChainDetailCommand
        {
            get
            {
                // chainIndex is a position in Chains, not a chain id.
                return DoCommand(ref _showChainDetailCommand, async chainIndex =>
                {
                    // A chain with its own URL opens as an external link, with no store lookup and
                    // no loading indicator.
                    if (Chains[chainIndex].Model != null && !string.IsNullOrEmpty(Chains[chainIndex].Model.ChainUrl))
                    {
                        Navigator.NavigateTo("ExternalLink", Chains[chainIndex].Model.ChainUrl);
                        return;
                    }

                    Loading.Show();
                    string targetScreen = "StoreDetail";
                    object param = null;

                    // The store lookup runs off the UI thread; targetScreen and param are assigned
                    // inside the task and read after the await.
                    await Task.Run(() =>
                   {
                       int chainId = Chains[chainIndex].Model.ChainId;
                       var stores = StoreManager.GetChainStoresFromCached(chainId);
                       // The server is asked only when the cache returns an empty list.
                       if (stores?.Count == 0)
                       {
                           var result = StoreManager.GetChainStoresFromServer(chainId).Result;
                           if (result != null && result.Success)
                           {
                               stores = result.Data;
                           }
                       }

                       // Exactly one store goes straight to its detail screen and borrows the
                       // chain logo when it has none. Zero or several stores open the chain detail
                       // with the full list.
                       if (stores.Count == 1)
                       {
                           var store = stores[0];
                           store.Logo = string.IsNullOrEmpty(store.Logo) ? Chains[chainIndex].Model.Logo : store.Logo;
                           StoreDetailViewModel storeVM = new StoreDetailViewModel(store);
                           storeVM.Chain = Chains[chainIndex].Model;
                           targetScreen = "StoreDetail";
                           param = storeVM;
                       }
                       else
                       {
                           var chainVM = new ChainDetailsViewModel(Chains[chainIndex].Model);
                           chainVM.Stores = new OptimizedObservableCollection<StoreViewModel>(stores.Select(i => new StoreViewModel(i)));
                           targetScreen = "ChainDetail";
                           param = chainVM;
                       }
                   });

                    Loading.Hide();
                    Navigator.NavigateTo(targetScreen, param);
                });
            }
        }

        public RelayCommand<ProductItemClickedEventArgs> ShowProductDetailCommand
        {
            get
            {
                return DoCommand(ref _showProductDetailCommand, arg =>
                {
                    // Reuses the shared ProductDetails view model from the app locator, rebuilding
                    // it from the ordered list and selecting the tapped position before
                    // navigating.
                    var vm = BaseApp<User>.Instance.Locator.ProductDetails;
                    var productViewModels = arg.ProductsOrdered.ToList();
                    vm.BuildModel(productViewModels);
                    vm.CurrentProductIndex = arg.Position;

                    Navigator.NavigateTo("ProductDetail", vm);
                });
            }
        }
        #endregion commands

        #region methods
        #endregion

        #region keen
        DateTime _currentTime = DateTime.Now;
        /// <summary>
        /// Compared against local product dates in ApplyDefaultValue; while it stays at MinValue
        /// the deletion check there cannot fire.
        /// </summary>
        DateTime _newestProductOnServer = DateTime.MinValue;

        /// <summary>
        /// Runs the base behaviour, then records a view of this screen with its visit time and
        /// duration.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign_Offers_ChainList", null, null, null, null, timeAccess, timeStay, "View");
        }

        #endregion

        /// <summary>
        /// Local product source shown before the server answer; virtual, so a subclass can replace
        /// it.
        /// </summary>
        protected virtual List<ProductItem> LoadProducts()
        {
            return ProductManager.GetProductsFromLocal("");
        }
        /// <summary>
        /// Wraps each store in a StoreViewModel and swaps the whole Stores content in one Reset;
        /// null or empty input clears it.
        /// </summary>
        protected void ResetStores(List<Store> storeItems)
        {
            List<StoreViewModel> storeVMs = new List<StoreViewModel>();
            StoreViewModel vm = null;
            if (storeItems != null && storeItems.Count > 0)
            {
                foreach (var item in storeItems)
                {
                    vm = new StoreViewModel(item);
                    storeVMs.Add(vm);
                }
            }
            Stores.Reset(storeVMs);
        }
        /// <summary>
        /// Same as ResetStores for chains: null or empty input leaves Chains empty.
        /// </summary>
        protected void ResetChains(List<Chain> chainItems)
        {
            List<ChainViewModel> chainVMs = new List<ChainViewModel>();
            if (chainItems != null && chainItems.Count > 0)
            {
                ChainViewModel vm = null;
                foreach (var item in chainItems)
                {
                    vm = new ChainViewModel(item);
                    chainVMs.Add(vm);
                }
            }
            Chains.Reset(chainVMs);
        }

    }


    /// <summary>
    /// Describes a tap on a product: the index within ProductsOrdered and the list in display
    /// order, which ShowProductDetailCommand passes to the detail screen.
    /// </summary>
    public class ProductItemClickedEventArgs : EventArgs
    {
        public int Position { get; set; }
        public OptimizedObservableCollection<ProductViewModel> ProductsOrdered { get; set; }
    }
}
