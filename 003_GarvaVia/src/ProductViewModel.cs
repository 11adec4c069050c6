 /*
  * Wraps one `ProductItem` for display and ties it to the nearest store that carries it. The
  * format flags and `HasVideo` come straight from the model. The closest store is looked up lazily
  * on the first read of `Store` or `Distance`. That lookup filters the cached stores by the
  * product's `RelatedStoreIds` and sorts them by distance from `App.Lat` and `App.Long`.
  * `Distance` turns that store's distance into a km or m label. `FindStore` uses the store's chain
  * to open either a single store page or a chain page listing its local stores.
  */
 using System;
using GarvaVia.Model;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Helpers;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using GalaSoft.MvvmLight.Messaging;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using System.Collections.Generic;
using System.Linq;
using GarvaVia.ViewModel;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class ProductViewModel : BaseViewModel<ProductItem>
    {
        /// <summary>
        /// `_store` caches the nearest related store and `_stores` holds all related stores sorted
        /// nearest first. Both are filled by `LoadClosestStore`.
        /// </summary>
        private Store _store;
        private List<Store> _stores;
        private double _distance;

        /// <summary>
        /// A plain public field, so changing it raises no change notification.
        /// </summary>
        public bool IsImageLoad = false;


        private RelayCommand<StoreDetailViewModel> _storeDetailCommand;
        private RelayCommand<ChainDetailsViewModel> _chainDetailCommand;
        private RelayCommand _findStoreCommand;

        public GarvaVia.Navigator.IBBLNavigationService Navigator
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GarvaVia.Navigator.IBBLNavigationService>();
            }
        }

        public ProductViewModel(ProductItem model)
            : base(model)
        {
        }

        public string NativeVideoUrl { get; set; }

        public double CurrentVideoTime { get; set; }

        /// <summary>
        /// `FormatType` codes are: 2 for image only, 1 for text and image, and 3 for headline. Any
        /// other value leaves all three flags false.
        /// </summary>
        public bool HasImage
        {
            get
            {
                return this.Model.FormatType == 2;
            }
        }

        public bool HasTextAndImage
        {
            get
            {
                return this.Model.FormatType == 1;
            }
        }

        public bool HasHeadline
        {
            get
            {
                return this.Model.FormatType == 3;
            }
        }

        public bool HasVideo
        {
            get
            {
                return !string.IsNullOrEmpty(this.Model.VideoUrl);
            }
        }

        /// <summary>
        /// Set as a side effect of `LoadClosestStore` and the `Distance` getter. It is an auto
        /// property, so bindings are not notified when it changes.
        /// </summary>
        public bool DoesAnyStoreHasLocation { get; set; }

        public RelayCommand FindStore
        {
            get
            {
                return this.DoCommand(ref _findStoreCommand, async () =>
                {
                    StoreManager storeManager = new StoreManager();
                    // Reading Store runs the closest-store lookup first. No cached store of the
                    // product means there is no chain to open.
                    if (Store == null)
                    {
                        await Dialog.ShowMessage(AppResources.LabelCannotFindStore, AppResources.LabelNotice);
                        return;
                    }
                    // The chain comes from the nearest related store. Its stores are read from
                    // local data, while the chain itself is fetched asynchronously.
                    int chainId = Store.ChainId;
                    List<Store> listStore = storeManager.GetChainStoresFromLocal(chainId);
                    var chain = await storeManager.GetChain(chainId);


                    // Exactly one local store opens that store directly. Zero or several stores
                    // open the chain page with all of them listed.
                    if (listStore.Count == 1)
                    {
                        var vm = new StoreDetailViewModel(listStore[0]);
                        vm.Chain = chain;
                        this.Navigator.NavigateTo("StoreDetail", vm);
                    }
                    else
                    {
                        ChainDetailsViewModel vm = new ChainDetailsViewModel(chain);
						vm.Stores = new OptimizedObservableCollection<StoreViewModel>(listStore.Select(i =>
						{
							return new StoreViewModel(i);
						}));
						this.Navigator.NavigateTo("ChainDetail", vm);
                    }
                });
            }
        }

        public RelayCommand<StoreDetailViewModel> GoToStoreDetails
        {
            get
            {
                // The async lambda has no await, so navigation happens synchronously when the
                // command executes.
                return this.DoCommand(ref _storeDetailCommand, async (StoreDetailViewModel vm) =>
                {
                    this.Navigator.NavigateTo("StoreDetail", vm);
                });
            }
        }

        public RelayCommand<ChainDetailsViewModel> GoToChainDetails
        {
            get
            {
                return this.DoCommand(ref _chainDetailCommand, async (ChainDetailsViewModel vm) =>
                {
                    this.Navigator.NavigateTo("ChainDetail", vm);
                });
            }
        }

        /// <summary>
        /// Reading this property runs the closest-store lookup first, so a read can query the store
        /// cache. It returns null when no cached store matches the product.
        /// </summary>
        public Store Store
        {
            get
            {
                LoadClosestStore();
                return _store;
            }
        }

        public string Distance
        {
            get
            {
                // Without GPS no distance is shown, but the closest store is still loaded.
                if (App.LocationService != LocationService.GPS)
                {
                    this.LoadClosestStore();
                    return string.Empty;
                }
                if (this.Store == null)
                {
                    DoesAnyStoreHasLocation = false;
                    return "";
                }

                // A positive precomputed `DistanceInFloat` is preferred. Otherwise the distance is
                // computed in kilometres from the app position, but only when neither side has a
                // zero coordinate, since zero is treated as no location.
                if (Store.DistanceInFloat > 0)
                {
                    DoesAnyStoreHasLocation = true;
                    return FormatDistance(Store.DistanceInFloat);
                }
                else
                {
                    if (System.Math.Abs(App.Lat) > 0 && System.Math.Abs(App.Long) > 0)
                    {
                        if (Store != null && Store.Latitude != 0 && Store.Longitude != 0)
                        {
                            _distance = BaseMapUtils.Distance(App.Lat, App.Long, Store.Latitude, Store.Longitude, 'K');
                            DoesAnyStoreHasLocation = true;
                            return FormatDistance(_distance);
                        }
                    }
                }
                DoesAnyStoreHasLocation = false;
                return "";
            }
        }

        /// <summary>
        /// For example, 0.4567 km is below 1, so it becomes 456.7 m, which is rounded up to "457
        /// m". 3.14159 gives "3.14 km" and 25.37 gives "25.4 km". Zero or a negative distance gives
        /// an empty string.
        /// </summary>
        private string FormatDistance(double distance)
        {
            if (distance <= 0)
                return string.Empty;
            if (distance >= 1)
                return string.Format("{0} km", RoundDistance(distance));
            return string.Format("{0} m", RoundDistance(distance * 1000));
        }

        /// <summary>
        /// Below 10 keeps two decimals, from 10 up to 100 keeps one decimal, and 100 or more is
        /// rounded up to a whole number.
        /// </summary>
        private double RoundDistance(double distance)
        {
            double rounded = 0;
            if (distance < 10)
                rounded = System.Math.Round(distance, 2);
            else if (distance >= 10 && distance < 100)
                rounded = System.Math.Round(distance, 1);
            else
                rounded = System.Math.Ceiling(distance);
            return rounded;
        }

        /// <summary>
        /// Each comparison recomputes both distances from the current `App.Lat` and `App.Long`, so
        /// the resulting order reflects the position at sort time.
        /// </summary>
        private class Store_SortByDistanceByAscendingOrder : IComparer<Store>
        {
            public int Compare(Store x, Store y)
            {
                var dist_x = BaseMapUtils.Distance(App.Lat, App.Long, x.Latitude, x.Longitude, 'K');
                var dist_y = BaseMapUtils.Distance(App.Lat, App.Long, y.Latitude, y.Longitude, 'K');

                if (dist_x > dist_y)
                {
                    return 1;
                }
                else if (dist_x < dist_y)
                {
                    return -1;
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// Work is done only while `_store` is null. If no related store was found, `_stores` is
        /// empty, so the next call queries the cache again instead of reusing it.
        /// </summary>
        private void LoadClosestStore()
        {
            if (_store == null)
            {
                if (_stores != null && _stores.Count > 0)
                {
                    _store = _stores[0];
                }
                else
                {
                    StoreManager storeManager = new StoreManager();
                    List<Store> storesAround = storeManager.GetStoresFromCached("");
                    // Keeps only the cached stores whose `StoreId` appears in the product's
                    // `RelatedStoreIds`.
                    _stores = storesAround.FindAll(delegate (Store s) { return Model.RelatedStoreIds.Contains(s.StoreId); });
                    _stores.Sort(new Store_SortByDistanceByAscendingOrder());
                    DoesAnyStoreHasLocation = _stores.Exists(delegate (Store s) { return s.Longitude != 0 && s.Latitude != 0; });
                    // `FirstOrDefault` leaves `_store` null when the filtered list is empty.
                    _store = _stores.FirstOrDefault();
                }
            }
        }
    }
}
