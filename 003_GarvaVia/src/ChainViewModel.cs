/*
 * Wraps one Chain for chain lists and opens a product list screen for it, with navigation supplied
 * by the caller or taken from the service locator.
 */
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Navigator;

namespace GarvaVia
{
    public class ChainViewModel : BaseViewModel<Chain>
    {
        private RelayCommand _openChainStoresCommand;

        public RelayCommand OpenChainStoresCommand
        {
            get
            {
                // The new product list gets this view model's navigator and loading service and
                // the wrapped Chain.
                return DoCommand(ref _openChainStoresCommand, () => { Navigator.NavigateTo("ProductList", new ProductListViewModel(Navigator, Loading) { Chain = Model }); });
            }
        }

        public ChainViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

        public ChainViewModel(Chain chain)
            : base(chain)
        {
            _navigator = ServiceLocator.Current.GetInstance<IBBLNavigationService>();
        }
    }
}
