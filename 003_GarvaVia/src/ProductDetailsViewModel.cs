/*
 * Presents products as a collection of ProductViewModel items, which LoadProduct or BuildModel
 * fill. NavigateToMap looks up the stores that carry a product and opens a store map for them. The
 * product being viewed is reported to Keen with its viewing time in two places: when
 * CurrentProduct changes to another product, and when the screen's own behaviour report is sent.
 * Both reports go through SendCurrentProduct, and _trackingTime marks when the current product's
 * viewing began.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.Helpers;
using GarvaVia.Navigator;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class ProductDetailsViewModel : BaseViewModel<ObservableCollection<ProductViewModel>>
    {
        public int ProductId { get; set; }
        private int _numberOfProduct;
        private int _orderBy;
        private string _textHeader;
        private string _categoryId;
        /// <summary>
        /// Set while a store lookup is in flight, so further taps on the map command do nothing.
        /// Each branch after the lookup clears it again.
        /// </summary>
        private bool _isLoadingMap;
        private int _currentProductIndex;

        /// <summary>
        /// Resolved from the service locator on every read rather than injected. The map notices
        /// use it, while ShowProductInfoCommand uses the inherited Dialog.
        /// </summary>
        public IDialogService DefaultDialog => ServiceLocator.Current.GetInstance<IDialogService>();

        private RelayCommand _showProductDetailCommand;

        private Store _currentStore;
        private ProductItem _currentProduct;

        /// <summary>
        /// The setter does not call Set, unlike TextHeader, so it only stores the value.
        /// </summary>
        public Store CurrentStore
        {
            get { return _currentStore; }
            set
            {
                _currentStore = value;
            }
        }

        /// <summary>
        /// Moving from one product to a different one first reports the previous product as viewed
        /// for the time since _trackingTime, then restarts that clock. The first assignment (from
        /// null) and re-assigning the same product report nothing. For example, product A set at
        /// 10:00:00 and product B set at 10:00:30 sends A with 30 seconds.
        /// </summary>
        public ProductItem CurrentProduct
        {
            get { return _currentProduct; }
            set
            {
                if (_currentProduct != null && _currentProduct != value)
                {
                    // _currentProduct still holds the previous product at this point, because it
                    // is replaced only after the report.
                    SendCurrentProduct("View", (DateTime.Now - _trackingTime));
                    _trackingTime = DateTime.Now;
                }
                _currentProduct = value;
            }
        }

        public ObservableCollection<Store> Stores { get; set; }

        public int CurrentProductIndex
        {
            get { return _currentProductIndex; }
            set
            {
                _currentProductIndex = value;
            }
        }

        public string CategoryId
        {
            get { return _categoryId; }
            set { _categoryId = value; }
        }

        public string TextHeader
        {
            get { return _textHeader; }
            set
            {
                Set(() => TextHeader, ref _textHeader, value);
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

        /// <summary>
        /// Model is created before the load command runs, so anything that fills it has a
        /// collection to work on. The loading service comes from the service locator, not from a
        /// parameter.
        /// </summary>
        public ProductDetailsViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
            Model = new ObservableCollection<ProductViewModel>();
            _loading = ServiceLocator.Current.GetInstance<ILoadingService>();
            LoadProductsCommand.Execute(null);
            var storeManager = new StoreManager();
            // Reloads the cached stores when the screen's model is created.
            storeManager.ReloadStoresCached();
        }

        private RelayCommand<ProductViewModel> _navigateStoreMapCommand;
        private RelayCommand _loadProductsCommand;
        private ProductManager _productManager;
        private RelayCommand _backCommand;

        public RelayCommand ShowProductInfoCommand
        {
            get
            {
                return DoCommand(ref _showProductDetailCommand,
                    () =>
                    {
                        // With no current product the dialog shows the EmptyData text under an
                        // empty title.
                        var content = _currentProduct != null ? _currentProduct.LongDescription : AppResources.EmptyData;
                        var title = _currentProduct != null ? _currentProduct.Name : "";
                        Dialog.ShowMessage(content, title, AppResources.Back.ToUpper(), null);
                    });
            }
        }

        public RelayCommand LoadProductsCommand
        {
            get
            {
                return DoCommand(ref _loadProductsCommand,
                    async () =>
                    {
                        await LoadProducts();
                    });
            }
        }

        public async Task LoadProducts()
        {
        }

        /// <summary>
        /// Navigate to the Map and show the Stores, which the Product is displayed in it
        /// </summary>
        public RelayCommand<ProductViewModel> NavigateToMap
        {
            get
            {
                return DoCommand(
                    ref _navigateStoreMapCommand,
                    async (productVM) =>
                    {
                        // Guard against a second lookup while one is awaited; see _isLoadingMap.
                        if (!_isLoadingMap)
                        {
                            _isLoadingMap = true;

                            Loading.Show();
                            var storeManager = new StoreManager();

                            var stores =
                                await storeManager.GetRelatedStores(productVM.Model);
                            // A null or empty store list gets the same "cannot find store" notice
                            // as a list whose stores all lack coordinates.
                            if (stores != null && stores.Count > 0)
                            {
                                // ReSharper disable once PossibleNullReferenceException
                                if (stores.FirstOrDefault(i => i.Latitude != 0 && i.Longitude != 0) != null)
                                {
                                    var mapViewModel =
                                            new StoresByProductViewModel(
                                                new OptimizedObservableCollection<StoreViewModel>(
                                                    stores.Select(s => new StoreViewModel(s)).ToList()))
                                        {
                                            // The product name is handed to the map's view model
                                            // alongside its stores.
                                            ProductName = productVM.Model.Name
                                        };

                                    // The map view model is passed as the navigation parameter
                                    // under the literal key "StoresByProduct".
                                    this.Navigator.NavigateTo("StoresByProduct", mapViewModel);
                                    Loading.Hide();
                                    _isLoadingMap = false;
                                }
                                else
                                {
                                    // The OK callback is empty, so the dialog only informs the
                                    // member.
                                    DefaultDialog.ShowMessage(
                                    AppResources.LabelCannotFindStore,
                                    AppResources.LabelNotice,
                                    AppResources.ButtonOK,
                                    () =>
                                    {
                                    });
                                    Loading.Hide();
                                    _isLoadingMap = false;
                                }
                            }
                            else
                            {
                                // The same notice as above, for the null or empty list.
                                DefaultDialog.ShowMessage(
                                    AppResources.LabelCannotFindStore,
                                    AppResources.LabelNotice,
                                    AppResources.ButtonOK,
                                    () =>
                                    {
                                    });


                                Loading.Hide();
                                _isLoadingMap = false;
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// On success, Model becomes a one-item collection and its change is raised explicitly.
        /// When the product is not found, Model becomes an empty collection.
        /// </summary>
        public async Task LoadProduct(string productId)
        {
            var product = await GetProduct(productId);
            if (product != null)
            {
                Model = new ObservableCollection<ProductViewModel>() { new ProductViewModel(product) };
                RaisePropertyChanged(() => Model);
            }
            else
            {
                Model = new ObservableCollection<ProductViewModel>();
            }
        }

        public async Task<ProductItem> GetProduct(string productId)
        {
            // The ProductManager is created on first use and reused afterwards.
            _productManager = _productManager ?? new ProductManager();
            return await _productManager.GetProduct(productId);
        }

        public void BuildModel(List<ProductItem> data)
        {
            // Wraps each product in a ProductViewModel and delegates to the overload below.
            BuildModel(data.Select(i => new ProductViewModel(i)).ToList());
        }

        public void BuildModel(List<ProductViewModel> data)
        {
            // Clears and refills the existing collection instance, so views bound to it see a
            // Reset followed by one Add per item, in the order of data.
            if (Model != null)
            {
                Model.Clear();
            }

            foreach (var p in data)
            {
                Model.Add(p);
            }
        }

        /// <summary>
        /// Start of the current product's viewing time. It is set at construction and reset on each
        /// product switch in CurrentProduct.
        /// </summary>
        private DateTime _trackingTime = DateTime.Now;
        /// <summary>
        /// Besides the base report, sends the current product with the screen's stay time timeStay,
        /// not with the time since _trackingTime.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            SendCurrentProduct("View", timeStay);
        }

        /// <summary>
        /// Sends a Keen screen event for _currentProduct under a fixed screen name, with its ids,
        /// name and price fields in a KeenProduct.
        /// </summary>
        private void SendCurrentProduct(string userBehavior, TimeSpan timeStay)
        {
            try
            {
                KeenManager.Keen.SendScreenBehavior(
                    "MainMenu_Campaign_Offer_Products_ProductDetail",
                    _currentProduct.ProductId.ToString(),
                    _currentProduct.ProductGuid,
                    _currentProduct.Name,
                    "Product",
                    DateTime.Now,
                    timeStay,
                    userBehavior,
                    new KeenProduct()
                    {
                        ProductId = _currentProduct.ProductId,
                        CategoryId = _currentProduct.CategoryId,
                        StoreId = _currentProduct.StoreId,
                        Name = _currentProduct.Name,
                        Price = _currentProduct.Price,
                        DiscountPrice = _currentProduct.DiscountPrice,
                        ImageUrl = _currentProduct.ImageUrl,
                        VideoUrl = _currentProduct.VideoUrl,
                        UpdatedDate = _currentProduct.UpdatedDate,
                        CreatedDate = _currentProduct.CreatedDate
                    });
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException, for instance when there is no current product, is
                // reported through ErrorHandler instead of propagating to the caller.
                ErrorHandler.Instance.Report(this, ex);
            }
        }
    }
}
