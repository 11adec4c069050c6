using GarvaVia.Helpers;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// The chain detail page: the chain as Model and the stores listed under it.
    /// </summary>
    public class ChainDetailsViewModel : BaseViewModel<Chain>
    {
        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }

        public ChainDetailsViewModel(Chain chain) : base(chain)
        {
        }
    }
}
