/*
 * Holds the store shown on a map screen, a list of store view models for it, a `MapHidden` flag
 * that raises change notification, and a back command. It can be built with a store, using the
 * navigator from the service locator, or built by the container with an injected navigator.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Resources;

namespace GarvaVia
{
    public class StoreMapViewModel : BaseViewModel<Store>
    {
        private bool _mapHidden;
        private RelayCommand _backCommand;

        public OptimizedObservableCollection<StoreViewModel> Stores { get; set; }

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

        public bool MapHidden
        {
            get { return _mapHidden; }
            set { Set(() => MapHidden, ref _mapHidden, value); }
        }

        /// <summary>
        /// For direct construction: the navigator is resolved from the service locator and the
        /// given store becomes the model.
        /// </summary>
        public StoreMapViewModel(Store store)
        {
            _navigator = ServiceLocator.Current.GetInstance<GarvaVia.Navigator.IBBLNavigationService>();
            this.Model = store;
        }

        /// <summary>
        /// The container uses this constructor, which leaves `Model` unset until a caller assigns
        /// it.
        /// </summary>
        [PreferredConstructor]
        public StoreMapViewModel(GarvaVia.Navigator.IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

    }
}
