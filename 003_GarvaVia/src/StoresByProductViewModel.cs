using GarvaVia.Helpers;

namespace GarvaVia
{
    /// <summary>
    /// The map of the stores that sell one product.
    /// </summary>
    public class StoresByProductViewModel : BaseViewModel<OptimizedObservableCollection<StoreViewModel>>
    {
        private string _productName;

        public string ProductName
        {
            get { return _productName; }
            set { Set(() => ProductName, ref _productName, value); }
        }

        public StoresByProductViewModel(OptimizedObservableCollection<StoreViewModel> stores) : base(stores)
        {
        }
    }
}
