/*
 * Builds a menu screen whose buttons come from dynamic menu items and whose images are campaigns.
 * ApplyDefaultValue loads the buttons: locally stored items appear first, then items fetched for
 * the same DynamicMenuItemType replace them. A button click passes a text and URL pair to
 * NavigateTo, and selecting a campaign image runs that campaign's own select command. Subclasses
 * change the item type, the loading and the navigation by overriding the virtual members.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using CommonServiceLocator;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.ViewModel.CampaignLoader;

namespace GarvaVia
{
	public class DynamicMainMenuViewModel : BaseViewModel<OptimizedObservableCollection<CampaignViewModel>, CampaignViewModel>
    {
        private OptimizedObservableCollection<DynamicMenuItem> _items = new OptimizedObservableCollection<DynamicMenuItem>();

		/// <summary>
		/// Subclasses override this to load a different set of menu items; the default is
		/// HousingItem.
		/// </summary>
		public virtual DynamicMenuItemType DynamicMenuItemType
		{
			get
			{
				return DynamicMenuItemType.HousingItem;
			}
		}

        public OptimizedObservableCollection<DynamicMenuItem> MenuItems
        {
            get
            {
                return _items;
            }
            set
            {
                Set(() => MenuItems, ref _items, value);
            }
        }

        protected CampaignDatasource _campaignCollection;
		protected DynamicMenuItemManager _menuItemManager = ServiceLocator.Current.GetInstance<DynamicMenuItemManager>();
		protected RelayCommand<Tuple<string, string>> _buttonClickCommand;
		private RelayCommand _loadButtonItemsCommand;
		private RelayCommand _backCommand;
        protected RelayCommand _loadCampaignsCommand;
		protected RelayCommand<int> _campaignImageSelectedCommand;

        public RelayCommand LoadCampaignsCommand
        {
            get
            {
                return DoCommand(ref _loadCampaignsCommand, async () =>
                {
                    // _campaignCollection must be assigned before this runs, since it is used
                    // directly.
                    await _campaignCollection.LoadCampaigns();
                });
            }
        }

		public RelayCommand<int> CampaignImageSelectedCommand
		{
			get
			{
				return DoCommand(ref _campaignImageSelectedCommand, (int selectedIndex) =>
				{
					// Indices outside Model are ignored, for example -1 or Model.Count.
					if(selectedIndex >= 0 && selectedIndex < Model.Count)
					{
						Model[selectedIndex].SelectCampaignCommand.Execute(null);
					}
				});
			}
		}

		public RelayCommand BackCommand
		{
			get
			{
				return DoCommand(ref _backCommand, () => Navigator.GoBack(), canExecute: null);
			}
		}

		public RelayCommand<Tuple<string, string>> ButtonClickCommand
		{
			get
			{
				return DoCommand(ref _buttonClickCommand, (Tuple<string, string> data) =>
				{
					// Item1 is the button text and Item2 the URL.
					NavigateTo(data.Item1, data.Item2);
				});
			}
		}

        public RelayCommand LoadButtonItemsCommand
        {
            get
            {
                return DoCommand(ref _loadButtonItemsCommand, async () =>
                {
					await LoadButtonItems();
                });
            }
        }
        
        public DynamicMainMenuViewModel(IBBLNavigationService navigator, ILoadingService loading)
        {
            _navigator = navigator;
			// Model starts empty so campaign selection can check its count before any campaigns
			// load.
			Model = new OptimizedObservableCollection<CampaignViewModel>();
        }

        public override void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
			LoadButtonItemsCommand.Execute(null);
        }

		public virtual async Task LoadButtonItems()
		{
			// Falls back to a new manager if none was resolved.
			_menuItemManager = _menuItemManager ?? new DynamicMenuItemManager();
			List<DynamicMenuItem> menuItems = await _menuItemManager.GetLocalDynamicMenuItems(DynamicMenuItemType);
			// Each result replaces the buttons only when it is non-null and non-empty, so an empty
			// server result keeps the local items on screen.
			if (menuItems != null && menuItems.Count > 0)
			{
				MenuItems.Reset(menuItems);
			}

			menuItems = await _menuItemManager.GetDynamicMenuItems(DynamicMenuItemType);
			if(menuItems != null && menuItems.Count > 0)
			{
				MenuItems.Reset(menuItems);
			}
		}

		protected virtual void NavigateTo(string buttonText, string url)
		{
			// The base version ignores the button text and opens only a non-empty URL as an
			// external link.
			if (!string.IsNullOrEmpty(url))
			{
                Navigator.NavigateTo("ExternalLink", url);
            }
        }
    }
}
