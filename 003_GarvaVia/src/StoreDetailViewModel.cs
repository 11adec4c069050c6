using GalaSoft.MvvmLight.Ioc;

namespace GarvaVia
{
    /// <summary>
    /// The store detail page: the store as Model and the chain it belongs to. Screens pass a new
    /// instance as the navigation parameter; the container uses the parameterless constructor.
    /// </summary>
    public class StoreDetailViewModel : BaseViewModel<Store>
    {
        private Chain _chain;

        public Chain Chain
        {
            get { return _chain; }
            set { Set(() => Chain, ref _chain, value); }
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
