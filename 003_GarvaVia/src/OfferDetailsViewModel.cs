/*
 * View model for an offer page that fills Model with fixed factory items as soon as it is
 * constructed and, on demand, loads nearby stores into Stores. GetCurrentLocationCommand writes
 * the coordinates that ShowStoresCommand later reads, so the location command has to run first or
 * the store query goes out with 0, 0. The back and product-detail commands only call Navigator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GarvaVia.Helpers;

namespace GarvaVia
{
	public class OfferDetailsViewModel: BaseViewModel<ObservableCollection<ProductItem>>
	{
		int _currentPageIndex;
		int _numberOfProduct;
		int _orderBy;		
		string _textHeader;
		
		public OptimizedObservableCollection<StoreViewModel> Stores {get;set;}
				
		/// <summary>
		/// These start at 0 and change only when GetCurrentLocationCommand runs; ShowStoresCommand
		/// passes them to the store query.
		/// </summary>
		double _lat;
		double _long;
		
		#region Command
		public string TextHeader {
			set { Set (() => TextHeader, ref _textHeader, value); }
			get { return _textHeader; }
		}

		private GalaSoft.MvvmLight.Command.RelayCommand _backCommand;
		public GalaSoft.MvvmLight.Command.RelayCommand BackCommand
		{
			get
			{
				return DoCommand(ref _backCommand, () =>
				{
					Navigator.GoBack ();
				});
			}
		}

		private GalaSoft.MvvmLight.Command.RelayCommand _showProductDetailCommand;
		public GalaSoft.MvvmLight.Command.RelayCommand ShowProductDetailCommand
		{
			get
			{
				return DoCommand(ref _showProductDetailCommand, async () =>
				{
					Navigator.NavigateTo ("ProductDetail");
					
				});
			}
		}
		
		private GalaSoft.MvvmLight.Command.RelayCommand _getCurrentLocationCommand;
		public GalaSoft.MvvmLight.Command.RelayCommand GetCurrentLocationCommand
		{
			get
			{
				return DoCommand(ref _getCurrentLocationCommand, async () =>
				{				
					_lat = 37.797865;
					_long = -122.402526;
				});
			}
		}
		
		private GalaSoft.MvvmLight.Command.RelayCommand _loadProductsCommand;
		public GalaSoft.MvvmLight.Command.RelayCommand LoadProductsCommand
		{
			get
			{
				// The lambda contains no await, so once invoked it appends every factory item to
				// Model before returning; running it again appends another four items instead of
				// replacing the first ones.
				return DoCommand(ref _loadProductsCommand, async () =>
				{
					ProductManager productManager = new ProductManager ();

					foreach (var p in ProductDetailsFactory.Create ())  
					{
						Model.Add(p);
					}
										
				});
			}
		}
		
		private GalaSoft.MvvmLight.Command.RelayCommand _showStoresCommand;
		public GalaSoft.MvvmLight.Command.RelayCommand ShowStoresCommand
		{
			get
			{
				return DoCommand(ref _showStoresCommand, async () =>
				{
					var storeManager = new StoreManager();
					var response = await storeManager.GetStoreAround (_lat, _long, "");
					List<Store> stores = new List<Store>();
					
					// When the remote query reports failure, the list comes from local storage
					// instead, called with the same empty string argument.
					if (response.Success) {
						stores = response.Data;
					} 
					else 
					{
						stores = storeManager.GetStoresFromLocal("");
					}

					List<StoreViewModel> storeViewModels = new List<StoreViewModel>();
					StoreViewModel storeViewModel = null;

					foreach (var store in stores)
					{
						storeViewModel = new StoreViewModel(store);
						storeViewModels.Add(storeViewModel);
					}

					// The finished view models go to Stores.Reset in one call instead of being
					// added one at a time.
					Stores.Reset (storeViewModels);
										
				});
			}
		}
		
		public OfferDetailsViewModel(GarvaVia.Navigator.IBBLNavigationService navigator, ILoadingService loading) 
		{
			// Model and Stores are created before LoadProductsCommand executes, because the
			// command adds straight into Model and would hit a null collection otherwise.
			this.Model = new ObservableCollection<ProductItem> ();
			Stores = new OptimizedObservableCollection<StoreViewModel> ();
			LoadProductsCommand.Execute (null);
		}
		

		#endregion
	}
}
