using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// The store detail page: the store as Model and the chain it belongs to. Screens pass a new
    /// instance as the navigation parameter; the container uses the parameterless constructor.
    /// </summary>
    public class StoreDetailViewModel : BaseViewModel<Store>
    {
        private Chain _chain;
        private RelayCommand _openMapCommand;
        private RelayCommand _openProductsCommand;

        public Chain Chain
        {
            get { return _chain; }
            set { Set(() => Chain, ref _chain, value); }
        }

        public RelayCommand OpenMapCommand
        {
            get
            {
                return DoCommand(ref _openMapCommand, () => { Navigator.NavigateTo(ViewModelLocator.StoreMapKey, new StoreMapViewModel(Model)); });
            }
        }

        public RelayCommand OpenProductsCommand
        {
            get
            {
                return DoCommand(ref _openProductsCommand, () => { Navigator.NavigateTo(ViewModelLocator.StoreProductsKey, new StoreProductsViewModel(Navigator) { StoreId = Model.StoreId }); });
            }
        }

        [PreferredConstructor]
        public StoreDetailViewModel()
        {
        }

        public StoreDetailViewModel(Store store) : base(store)
        {
        }
    }
}
