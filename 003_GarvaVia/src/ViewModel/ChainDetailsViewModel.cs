using GalaSoft.MvvmLight.Command;
using GarvaVia.Helpers;

namespace GarvaVia.ViewModel
{
    /// <summary>
    /// The chain detail page: the chain as Model and the stores listed under it.
    /// </summary>
    public class ChainDetailsViewModel : BaseViewModel<Chain>
    {
        private RelayCommand _openMapCommand;

        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }

        public RelayCommand OpenMapCommand
        {
            get
            {
                return DoCommand(ref _openMapCommand, () => { Navigator.NavigateTo(ViewModelLocator.ChainMapKey, new StoreMapViewModel(Navigator) { Stores = Stores }); });
            }
        }

        public ChainDetailsViewModel(Chain chain) : base(chain)
        {
        }
    }
}
