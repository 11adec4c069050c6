/*
 * Shows the products offered by a chain's stores and switches between a sorted product list, a map
 * and a store list. ApplyDefaultValue sets the header, creates any missing collections and runs
 * LoadStoreChainsCommand. That command fills ChainStores and Stores, then runs
 * LoadProductsCommand, which fetches the products of those stores and resets Model.
 * ActionIndexChangedCommand turns a tab index into panel visibility and a sort order.
 * _currentOrderBy is shared by OrderByCommand and LoadProductsCommand through OrderProductModels,
 * so a reload keeps the chosen order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.Helpers;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class ProductListViewModel : BaseViewModel<OptimizedObservableCollection<ProductViewModel>, ProductViewModel>
    {
        private RelayCommand<int> _showProductDetailCommand;
        private RelayCommand _loadProductsCommand;
        private RelayCommand _backCommand;
        private RelayCommand _nextCommand;
        private RelayCommand<OrderBy> _orderByCommand;

        /// <summary>
        /// Written directly by ActionIndexChangedCommand rather than through Set, so changing it
        /// raises no change notification of its own.
        /// </summary>
        private int _currentActionIndex;
        private string _textHeader;
        private Chain _chain;

        private bool _categoryHidden;
        private bool _mapHidden;
        private bool _storesHidden;
        private bool _storeListHidden;

        private RelayCommand<int> _actionIndexChangedCommand;
        private RelayCommand _storesCommand;
        private RelayCommand _loadStoreChainsCommand;
        /// <summary>
        /// Starts as Recent, the first enum member with value 0, so products load newest-first
        /// until another order is chosen.
        /// </summary>
        private OrderBy _currentOrderBy;
        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }
        public OptimizedObservableCollection<StoreViewModel> ChainStores { get; set; }

        /// <summary>
        /// The setter stores nothing itself: it runs ActionIndexChangedCommand, which updates the
        /// panels and then the backing field.
        /// </summary>
        public int CurrentActionIndex
        {
            get { return _currentActionIndex; }
            set
            {
                ActionIndexChangedCommand.Execute(value);
            }
        }
        public Chain Chain
        {
            get { return _chain; }
            set { _chain = value; }
        }


        public bool CategoryHidden
        {
            get { return _categoryHidden; }
            set
            {
                Set(() => CategoryHidden, ref _categoryHidden, value);
            }
        }

        public bool MapHidden
        {
            get { return _mapHidden; }
            set
            {
                Set(() => MapHidden, ref _mapHidden, value);
            }
        }

        public bool StoresHidden
        {
            get { return _storesHidden; }
            set
            {
                Set(() => StoresHidden, ref _storesHidden, value);
            }
        }

        public bool StoreListHidden
        {
            get { return _storeListHidden; }
            set
            {
                Set(() => StoreListHidden, ref _storeListHidden, value);
            }
        }

        public string TextHeader
        {
            get { return _textHeader; }
            set
            {
                Set(() => TextHeader, ref _textHeader, value);
            }
        }

        public RelayCommand StoresCommand
        {
            get
            {
                return DoCommand(ref _storesCommand,
                    () =>
                    {
                        Navigator.NavigateTo("StoreList");
                    });
            }
        }

        /// <summary>
        /// Fills both store collections with the same view models and then loads products. It reads
        /// Chain.ChainId, and it resets ChainStores and Stores, so Chain must be set and both
        /// collections created beforehand, as ApplyDefaultValue does.
        /// </summary>
        public RelayCommand LoadStoreChainsCommand
        {
            get
            {
                return DoCommand(
                    ref _loadStoreChainsCommand,
                    () =>
                    {
                        var storeManager = new StoreManager();
                        List<Store> localStores = new List<Store>();
                        localStores = storeManager.GetChainStoresFromLocal(Chain.ChainId);
                        // Only an empty local result falls back to the static cache filtered by
                        // chain id. A null result makes this test false, and
                        // ConvertToStoreViewModel then turns the null into an empty list.
                        if (localStores?.Count == 0)
                        {
                            if (StoreManager.CachedStores?.Count > 0)
                            {
                                localStores = StoreManager.CachedStores.FindAll(s => s.ChainId == Chain.ChainId);
                            }
                        }
                        var res = ConvertToStoreViewModel(localStores);
                        ChainStores.Reset(res);
                        Stores.Reset(res);
                        // Products are fetched only when Model exists, since LoadProductsCommand
                        // resets it.
                        if (Model != null) LoadProductsCommand.Execute(null);
                    });

            }
        }

        /// <summary>
        /// Builds one StoreViewModel per store in input order. A null or empty input yields a new
        /// empty list, so callers can reset collections without null checks.
        /// </summary>
        private List<StoreViewModel> ConvertToStoreViewModel(List<Store> stores)
        {
            if (stores == null || stores.Count == 0)
                return new List<StoreViewModel>();
            var storeViewModels = new List<StoreViewModel>();
            StoreViewModel storeVm = null;
            foreach (var store in stores)
            {
                storeVm = new StoreViewModel(store);
                storeViewModels.Add(storeVm);
            }
            return storeViewModels;
        }

        /// <summary>
        /// Maps a tab index to the visible panel. Index 2 shows the map and index 3 shows the store
        /// list. Every other index is cast to OrderBy and shows the product list sorted that way: 0
        /// gives Recent and 1 gives Alpha.
        /// </summary>
        public RelayCommand<int> ActionIndexChangedCommand
        {
            get
            {
                return DoCommand(ref _actionIndexChangedCommand,
                    (actionIndex) =>
                    {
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
                            // Any value other than 1 is not Alpha, so OrderProductModels sorts it
                            // like Recent.
                            var orderBy = (OrderBy)actionIndex;
                            OrderByCommand.Execute(orderBy);
                            StoreListHidden = true;
                            CategoryHidden = false;
                            MapHidden = true;
                        }

                        // Recorded after the branch runs, so the getter reports the last index
                        // handled, whichever panel it chose.
                        _currentActionIndex = actionIndex;
                    });
            }
        }

        /// <summary>
        /// Re-sorts Model only when the order actually changes. Choosing the current order again
        /// leaves the collection untouched and raises no reset. Model must already exist.
        /// </summary>
        public RelayCommand<OrderBy> OrderByCommand
        {
            get
            {
                return DoCommand(ref _orderByCommand,
                    (orderBy) =>
                    {
                        if (_currentOrderBy != orderBy)
                        {
                            _currentOrderBy = orderBy;
                            // OrderProductModels materializes the sorted copy with ToArray, so
                            // Model is fully read before Reset replaces its contents.
                            Model.Reset(OrderProductModels(Model));
                        }
                    });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand,
                    () =>
                    {
                        Navigator.GoBack();
                    });
            }
        }

        public RelayCommand NextCommand
        {
            get
            {
                return DoCommand(ref _nextCommand,
                    () =>
                    {
                        Navigator.NavigateTo("StoreList");
                    });
            }
        }

        /// <summary>
        /// Hands the whole product list, copied with ToList, and the tapped index to the shared
        /// ProductDetails view model. The detail page therefore starts at that product and has
        /// every other product alongside it. An empty or missing Model shows a message instead of
        /// navigating.
        /// </summary>
        public RelayCommand<int> ShowProductDetailCommand
        {
            get
            {
                return DoCommand(ref _showProductDetailCommand,
                    (productIndex) =>
                    {
                        var pVM = BaseApp<User>.Instance.Locator.ProductDetails;
                        if (Model == null || Model.Count == 0)
                        {
                            Dialog.ShowMessage("There is error", "No Model");
                        }
                        else
                        {
                            pVM.BuildModel(Model.ToList());
                            pVM.CurrentProductIndex = productIndex;
                            Navigator.NavigateTo("ProductDetail", pVM);
                        }
                    });
            }
        }

        /// <summary>
        /// Resolves the navigation and loading services from the service locator. SimpleIoc builds
        /// the class through the constructor marked PreferredConstructor instead.
        /// </summary>
        public ProductListViewModel()
        {
            _navigator = ServiceLocator.Current.GetInstance<IBBLNavigationService>();
            _loading = ServiceLocator.Current.GetInstance<ILoadingService>();
        }

        [PreferredConstructor]
        public ProductListViewModel(IBBLNavigationService navigationService, ILoadingService loadingService)
        {
            _navigator = navigationService;
            _loading = loadingService;
        }

        /// <summary>
        /// Collects the StoreId of every store in ChainStores, awaits the products for those ids
        /// and wraps each one in a ProductViewModel. Model is then reset in the current sort order.
        /// No data leaves Model empty rather than stale.
        /// </summary>
        public RelayCommand LoadProductsCommand
        {
            get
            {
                return DoCommand(ref _loadProductsCommand, async () =>
                {
                    var productManager = new ProductManager();

                    var data = await productManager.GetProductsOfStores(ChainStores.Select(i => i.Model.StoreId).ToList());

                    var pvms = new List<ProductViewModel>();
                    if (data.Count > 0)
                    {
                        ProductViewModel pvm = null;
                        foreach (var pm in data)
                        {
                            pvm = new ProductViewModel(pm);
                            pvms.Add(pvm);
                        }
                    }
                    Model.Reset(OrderProductModels(pvms));
                });
            }
        }

        /// <summary>
        /// Sets the header to the chain name, or to the generic offer text when no chain is set. It
        /// then reloads only when there is something to fill. When Model already has items and both
        /// store collections exist, the existing data is kept.
        /// </summary>
        public override async void ApplyDefaultValue()
        {
            if (Chain != null)
                TextHeader = Chain.Name;
            else
                TextHeader = AppResources.Offer;
            // && binds tighter than ||, so this reads: Model is null, or Model is empty, or either
            // store collection is null.
            if (Model == null || Model != null && Model.Count == 0 || Stores == null || ChainStores == null)
            {
                if (Model == null)
                    Model = new OptimizedObservableCollection<ProductViewModel>();
                if (Stores == null) Stores = new OptimizedObservableCollection<StoreViewModel>();
                if (ChainStores == null) ChainStores = new OptimizedObservableCollection<StoreViewModel>();
                // The collections are created first because LoadStoreChainsCommand resets them and
                // LoadProductsCommand reads ChainStores.
                LoadStoreChainsCommand.Execute(null);
            }
        }

        /// <summary>
        /// Alpha sorts ascending by OrderByAlpha, and every other value sorts descending by
        /// OrderByRecent. For example, two products with recency values 5 and 9 come out in the
        /// order 9, then 5.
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
        /// The values 0 and 1 line up with action indices 0 and 1, which ActionIndexChangedCommand
        /// casts directly.
        /// </summary>
        public enum OrderBy
        {
            Recent,
            Alpha
        }

        /// <summary>
        /// Runs the base behaviour first, then reports a view of this screen under a fixed screen
        /// name through KeenManager, with the access time and the time spent on it.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign_Offers_ProductList", null, null, null, null, timeAccess, timeStay, "View");
        }
    }
}
