/*
 * Category product list view model that reuses the chain list behaviour without a location picker.
 * LoadCategories sets _categoryId and then runs the base class's default setup. The overridden
 * LoadProducts reads products for that id from local storage only. The class's own
 * ApplyDefaultValue override is empty, so setup goes through LoadCategories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using Newtonsoft.Json;
using GarvaVia.Helpers;
using GarvaVia.Model;
using GarvaVia.Navigator;
using GarvaVia.DAL;

namespace GarvaVia.ViewModel
{
    public class CategoryListViewModelWithoutLocationPicker : ChainListWithoutLocationPickerViewModel
    {
        #region Commands

        RelayCommand _goToAllCommand;
        public RelayCommand GoToAllCommand
        {
            // Opens the ChainList page, using the command instance held in _goToAllCommand.
            get { return DoCommand(ref _goToAllCommand, () => Navigator.NavigateTo("ChainList")); }
        }

        #endregion

        DateTime _newestProductOnServer = DateTime.MinValue;

        public CategoryListViewModelWithoutLocationPicker()
        {
        }

        /// <summary>
        /// MvvmLight's SimpleIoc builds the view model through this constructor; it keeps neither
        /// service.
        /// </summary>
        [PreferredConstructor]
        public CategoryListViewModelWithoutLocationPicker(IBBLNavigationService navigationService, ILoadingService loadingService)
        {
            
        }

        public async override void ApplyDefaultValue()
        {
        }
        protected override List<ProductItem> LoadProducts()
        {
            ProductManager productManager = new ProductManager();
            // Get from local
            return productManager.GetProductsFromLocal(_categoryId);
        }

        public void LoadCategories(string category)
        {
            // The id is set before the base setup, so any product loading during it uses the new
            // category.
            _categoryId = category;
            base.ApplyDefaultValue();
        }
    }
}
