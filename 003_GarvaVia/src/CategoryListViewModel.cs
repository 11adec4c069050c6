/*
 * Shows offer products for one category. LoadCategories records the category id and may first wipe
 * locally stored products when a newer server date is known. It then gives the view fresh product,
 * store and chain collections and runs the product and chain load commands. LoadProducts reads the
 * recorded category's products from local storage.
 */
using GarvaVia.Navigator;
using GarvaVia.Resources;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using System.Linq;
using System;
using System.Collections.Generic;

namespace GarvaVia
{
    public class CategoryListViewModel : ChainListViewModel
    {
        RelayCommand _goToAllCommand;
        public RelayCommand GoToAllCommand
        {
            get 
            {
                // The backing field is handed to DoCommand by reference, and running the command
                // navigates to the "ChainList" page.
                return DoCommand(ref _goToAllCommand, () => Navigator.NavigateTo("ChainList"));
            }
        }

        /// <summary>
        /// SimpleIoc picks this constructor when it creates the view model.
        /// </summary>
        [PreferredConstructor]
        public CategoryListViewModel(GarvaVia.Navigator.IBBLNavigationService navigationService, ILoadingService loadingService)
        { 
            
        }

        public CategoryListViewModel()
        { 
            
        }

        DateTime _newestProductOnServer = DateTime.MinValue;
        public override async void ApplyDefaultValue()
        {
        }        

        protected override List<ProductItem> LoadProducts()
        {
            var productManager = new ProductManager();

            // _categoryId is assigned in LoadCategories, so that call has to come first for the
            // intended category to be read.
            return productManager.GetProductsFromLocal(_categoryId);
        }

        public void LoadCategories(string category)
        {
            _categoryId = category;

            TextHeader = AppResources.Offer;

            if (Model != null)
            {
                // A product without a created date counts as DateTime.MinValue. If Model is empty,
                // the server date stands in as the local one, so the comparison below is equal and
                // nothing is deleted.
                var productDates = Model.Select(d => d.Model.CreatedDate.GetValueOrDefault());
                var newestProductLocal = (productDates != null && productDates.Count() > 0) ?
                     productDates.Max() :
                     _newestProductOnServer;

                // Only a strictly later server date triggers the wipe. Stored products and the
                // in-memory list are then both cleared before reloading.
                if (_newestProductOnServer > newestProductLocal)
                {
                    var productManager = new ProductManager();
                    productManager.DeleteAllProducts();

                    Model.Clear();
                }
            }

            // New collections are assigned before the load commands run, so the view is rebound to
            // empty lists that the commands then fill.
            Model = new GarvaVia.Helpers.OptimizedObservableCollection<GarvaVia.ProductViewModel>();
            Stores = new GarvaVia.Helpers.OptimizedObservableCollection<GarvaVia.StoreViewModel>();
            Chains = new GarvaVia.Helpers.OptimizedObservableCollection<GarvaVia.ChainViewModel>();

            LoadProductsCommand.Execute(null);
            LoadAllChainsCommand.Execute(null);

        }


    }
}
