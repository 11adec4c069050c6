/*
 * Holds one product category: its id, name, description, image address, product count, update time
 * and list of product items. Every setter passes a property expression and its backing field to
 * the inherited Set method instead of assigning the field directly.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GarvaVia.Helpers;

namespace GarvaVia
{
    public class Category : BaseEntity
    {
        private int _categoryId;
        private string _name;
        private string _description;
        private string _imageUrl;
        /// <summary>
        /// Backing field for NumberOfProducts; its spelling differs from the property's name.
        /// </summary>
        private int _numberOrProducts;
        private DateTime _updatedDate;
        private List<ProductItem> _productItems;

        public int CategoryId
        {
            get { return _categoryId; }
            set { Set(() => CategoryId, ref _categoryId, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        public string Description
        {
            get { return _description; }
            set { Set(() => Description, ref _description, value); }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set { Set(() => ImageUrl, ref _imageUrl, value); }
        }

        public int NumberOfProducts
        {
            get { return _numberOrProducts; }
            set { Set(() => NumberOfProducts, ref _numberOrProducts, value); }
        }

        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set { Set(() => UpdatedDate, ref _updatedDate, value); }
        }

        /// <summary>
        /// Set runs only when the list reference is replaced; adding or removing items in the
        /// existing list does not pass through it.
        /// </summary>
        public List<ProductItem> ProductItems
        {
            get { return _productItems; }
            set { Set(() => ProductItems, ref _productItems, value); }
        }
    }
}
