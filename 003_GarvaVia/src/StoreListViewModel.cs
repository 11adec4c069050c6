using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using GarvaVia.Helpers;
using GarvaVia.Navigator;

namespace GarvaVia
{
    /// <summary>
    /// List of the cached stores, opened by the Stores and Next commands of the chain, product and
    /// store-product lists. Model holds one StoreViewModel per store.
    /// </summary>
    public class StoreListViewModel : BaseViewModel<OptimizedObservableCollection<StoreViewModel>>
    {
        private RelayCommand<int> _showStoreDetailCommand;
        private RelayCommand _backCommand;

        public RelayCommand<int> ShowStoreDetailCommand
        {
            get
            {
                return DoCommand(ref _showStoreDetailCommand, (int storeIndex) =>
                {
                    // Opens the store with its chain from the local cache.
                    var store = Model[storeIndex].Model;
                    var storeDetailVM = new StoreDetailViewModel(store);
                    storeDetailVM.Chain = new StoreManager().GetChainFromLocal(store.ChainId);
                    Navigator.NavigateTo("StoreDetail", storeDetailVM);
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

        public StoreListViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
            Model = new OptimizedObservableCollection<StoreViewModel>();
        }

        /// <summary>
        /// Reads the stores from the cache only, without a server call, like the chain list.
        /// </summary>
        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            List<Store> stores = new StoreManager().GetStoresFromCached();
            Model.Reset(stores.Select(s => new StoreViewModel(s)));
        }
    }
}
