/*
 * Backs the product list of a store along with lists of nearby stores. `ApplyDefaultValue` ensures
 * `Model` exists and then runs `LoadProductsCommand`. That command fetches products when `StoreId`
 * is positive, and otherwise re-sorts products already placed in `Model` by `UpdatedDate`. Setting
 * `CurrentActionIndex` flows through `ActionIndexChangedCommand` into `OrderByCommand`, which
 * re-sorts the list by name or date. `LoadStoreAroundLocationCommand` and `ShowStoresCommand` fill
 * `Stores` from two different sources. `ShowProductDetailCommand` passes a copy of the whole list
 * plus the tapped index to the detail screen.
 */
using System;
using GarvaVia.Model;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarvaVia.Resources;
using GarvaVia.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace GarvaVia
{
    public class StoreProductsViewModel : BaseViewModel<OptimizedObservableCollection<ProductViewModel>, ProductViewModel>
    {
        private bool _showEmptyLabel;
        private int _currentPageIndex;
        private int _numberOfProduct;
        private int _orderBy;
        private int _currentActionIndex;
        private string _textHeader;
        private string _categoryId;
        private double _lat;
        private double _long;
        private bool _categoryHidden;

        private RelayCommand<int> _showProductDetailCommand;
        private RelayCommand _showStoresCommand;
        private RelayCommand _loadProductsCommand;
        private RelayCommand _backCommand;
        private RelayCommand _nextCommand;
        private RelayCommand _getCurrentLocationCommand;
        private RelayCommand<OrderBy> _orderByCommand;
        private RelayCommand<int> _actionIndexChangedCommand;
        private RelayCommand _storesCommand;
        private RelayCommand _loadStoreAroundLocationCommand;

        /// <summary>
        /// Set to true only by the parameterless constructor, and when true
        /// `LoadStoreAroundLocationCommand` does nothing. Instances built by the container
        /// therefore do load nearby stores.
        /// </summary>
        bool _isShowStoreProducts;
        /// <summary>
        /// Starts as `Recent`, which matches the `UpdatedDate` order that `LoadProductsCommand`
        /// applies.
        /// </summary>
        private OrderBy _currentOrderBy;

        /// <summary>
        /// The values are 0 and 1, and `ActionIndexChangedCommand` casts its int argument straight
        /// to this enum.
        /// </summary>
        public enum OrderBy
        {
            Recent,
            Alpha
        }

        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }

        public bool ShowEmptyLabel
        {
            get { return _showEmptyLabel; }
            set { Set(() => ShowEmptyLabel, ref _showEmptyLabel, value); }
        }

        public int StoreId { get; set; }

        /// <summary>
        /// The setter stores nothing itself. It runs the command, which re-sorts and then records
        /// the index, so the getter returns the last index passed.
        /// </summary>
        public int CurrentActionIndex
        {
            get
            {
                return _currentActionIndex;
            }
            set
            {
                this.ActionIndexChangedCommand.Execute(value);
            }
        }

        /// <summary>
        /// A plain field with no change notification. It is forwarded to the product detail view
        /// model.
        /// </summary>
        public string CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public bool CategoryHidden
        {
            get { return _categoryHidden; }
            set { Set(() => CategoryHidden, ref _categoryHidden, value); }
        }

        public string TextHeader
        {
            get { return _textHeader; }
            set { Set(() => TextHeader, ref _textHeader, value); }
        }

        public RelayCommand StoresCommand
        {
            get
            {
                return this.DoCommand(ref _storesCommand, () =>
                {
                    this.Navigator.NavigateTo("StoreList");
                   
                });
            }
        }

        public RelayCommand LoadStoreAroundLocationCommand
        {
            get
            {
                return this.DoCommand(ref _loadStoreAroundLocationCommand, () =>
                {
                    // Skips everything when the view model was built with the parameterless
                    // constructor.
                    if (!_isShowStoreProducts)
                    {
                        var stores = new OptimizedObservableCollection<StoreViewModel>();

                        List<Store> storesAround = null;
                        // The app position is used only when both coordinates are non-zero.
                        // Otherwise a fixed fallback coordinate pair is used.
                        if(App.Lat!=0 && App.Long!=0)
                        {
                            storesAround = StoreFactory.GetStoresAround(App.Lat, App.Long);
                        }
                        else
                        {
                            storesAround = StoreFactory.GetStoresAround(59.9134330749511719, 10.7500524520873996);
                        }
                        

                        foreach (Store s in storesAround)
                        {
                            stores.Add(new StoreViewModel(s));
                        }

                        // `Stores` changes only when stores were found, so an empty result keeps
                        // the previous list. An existing collection is cleared and refilled so
                        // bound views keep the same instance.
                        if (storesAround.Count > 0)
                        {
                            if (Stores != null)
                            {
                                Stores.Clear();
                                Stores.AddRange(stores);
                            }
                            else
                            {
                                Stores = stores;
                            }
                        }
                    }
                });
            }
        }

        public RelayCommand<int> ActionIndexChangedCommand
        {
            get
            {
                return this.DoCommand(ref _actionIndexChangedCommand, (actionIndex) =>
                {
                    // 0 maps to `Recent` and 1 to `Alpha`. Any other int becomes an unnamed enum
                    // value, which `OrderByCommand` sorts by date.
                    var orderBy = (OrderBy)actionIndex;
                    this.OrderByCommand.Execute(orderBy);
                    CategoryHidden = false;
                    _currentActionIndex = actionIndex;
                });
            }
        }

        public RelayCommand<OrderBy> OrderByCommand
        {
            get
            {
                return this.DoCommand(ref _orderByCommand, (orderBy) =>
                {
                    // The list is re-sorted only when the order actually changes. For example,
                    // going from `Recent` to `Alpha` sorts by name, while choosing `Alpha` again
                    // does nothing.
                    if (_currentOrderBy != orderBy)
                    {
                        _currentOrderBy = orderBy;

                        if (_currentOrderBy == OrderBy.Alpha)
                        {
                            // `ToArray` takes the sorted copy before `Reset` replaces the
                            // collection's contents, which are the source being sorted.
                            Model.Reset(Model.OrderBy(i => i.Model.Name).ToArray());
                        }
                        else
                        {
                            Model.Reset(Model.OrderBy(i => i.Model.UpdatedDate).ToArray());
                        }
                    }
                });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return this.DoCommand(ref _backCommand, () =>
                {
                    Navigator.GoBack();
                });
            }
        }

        public RelayCommand NextCommand
        {
            get
            {
                return this.DoCommand(ref _nextCommand, () =>
                {
                });
            }
        }

        public RelayCommand<int> ShowProductDetailCommand
        {
            get
            {
                // The detail screen gets a snapshot of the current list, the tapped index and the
                // category id.
                return this.DoCommand(ref _showProductDetailCommand, (productIndex) =>
                {
                    var productDetailsViewModel = new ProductDetailsViewModel(this.Navigator);
                    productDetailsViewModel.CategoryId = this.CategoryId;
                    productDetailsViewModel.BuildModel(Model.ToList());
                    productDetailsViewModel.CurrentProductIndex = productIndex;
                    this.Navigator.NavigateTo("ProductDetail", productDetailsViewModel);
                });
            }
        }

        public RelayCommand GetCurrentLocationCommand
        {
            get
            {
                return this.DoCommand(ref _getCurrentLocationCommand, () =>
                {
                    _lat = 37.797865;
                    _long = -122.402526;
                });
            }
        }

        public RelayCommand LoadProductsCommand
        {
            get
            {
                return this.DoCommand(ref _loadProductsCommand, async () =>
                {
                    // A positive `StoreId` fetches that store's products. A null or empty response
                    // shows the empty label and resets `Model` to an empty list.
                    if (StoreId > 0)
                    {
                        var productManager = new ProductManager();
                        var responseModel = await productManager.GetProductsOfStore(StoreId);
                        var products = new List<ProductViewModel>();
                        if (responseModel != null && responseModel.Count > 0)
                        {
                            ProductViewModel productViewModel = null;
                            foreach (var product in responseModel)
                            {
                                productViewModel = new ProductViewModel(product);
                                products.Add(productViewModel);
                            }

                            ShowEmptyLabel = false;
                        }
                        else
                        {
                            ShowEmptyLabel = true;
                        }
                        Model.Reset(products.OrderBy(i =>i.Model.UpdatedDate));
                    }
                    else if (Model != null && Model.Count > 0)
                    {
                        var models = Model.OrderBy(i => i.Model.UpdatedDate).ToArray();
                        Model.Reset(models);
                        ShowEmptyLabel = false;
                    }
                    else
                    {
                        ShowEmptyLabel = true;
                    }
                });
            }
        }

        public RelayCommand ShowStoresCommand
        {
            get
            {
                return this.DoCommand(ref _showStoresCommand, async () =>
                {
                    var storeManager = new StoreManager();
                    // `_lat` and `_long` stay at 0 until `GetCurrentLocationCommand` has run.
                    var responseModel = await storeManager.GetStoreAround(_lat, _long, "");

                    // On failure or an empty result, `Stores` is left unchanged.
                    if (responseModel.Success)
                    {
                        if (responseModel.Data.Count > 0)
                        {
                            var stores = responseModel.Data;

                            if (stores != null)
                            {
                                // Keeps the first store of each `ChainId`, for example stores A
                                // (chain 3), B (chain 3) and C (chain 7) become A and C.
                                stores = responseModel.Data.GroupBy(i => i.ChainId).Select(i => i.FirstOrDefault()).ToList();
                            }

                            // New entries are added to whatever `Stores` already holds; it is not
                            // cleared first.
                            if (this.Stores == null)
                            {
                                this.Stores = new OptimizedObservableCollection<StoreViewModel>();
                            }
                            foreach (var store in stores)
                            {
                                var storeVM = new StoreViewModel(store);
                                this.Stores.Add(storeVM);
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Building without arguments also turns off the nearby-store loading in
        /// `LoadStoreAroundLocationCommand`.
        /// </summary>
        public StoreProductsViewModel()
        {
            _navigator = ServiceLocator.Current.GetInstance<GarvaVia.Navigator.IBBLNavigationService>();
            _isShowStoreProducts = true;
        }

        [PreferredConstructor]
        public StoreProductsViewModel(GarvaVia.Navigator.IBBLNavigationService navigationService)
        {
            _navigator = navigationService;
        }

        /// <summary>
        /// A `Model` already set by the caller is kept, so `LoadProductsCommand` can re-sort it
        /// when `StoreId` is not positive.
        /// </summary>
        public async override void ApplyDefaultValue()
        {
            if (Model == null)
            {
                Model = new OptimizedObservableCollection<ProductViewModel>();
            }

            LoadProductsCommand.Execute(null);

            TextHeader = AppResources.Offer;
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign_Offers_ProductList", null, null, null, null, timeAccess, timeStay, "View");
        }

    }
}
