/*
 * Caches category and product lists in static fields, loading each from ProductFactory with
 * all-zero arguments the first time its property is read. InitData reloads categories eagerly, and
 * assigning null to Products makes the next read fetch them again.
 */
using System.Collections.Generic;
using GarvaVia.Model;
using GarvaVia.DAL;

namespace GarvaVia
{
    public class DataFactory
    {
        static List<Category> _categories;
        static List<ProductItem> _products;

        public static void InitData()
        {
            _categories = ProductFactory.GetCategories(0, 0, 0);
        }

        public static List<Category> Categories
        {
            get
            {
                return _categories ?? (_categories = ProductFactory.GetCategories(0, 0, 0));
            }
        }
        public static List<ProductItem> Products
        {
            get
            {
                return _products ?? (_products = ProductFactory.GetProducts(0, 0, 0, 0));
            }
            set
            {
                _products = value;
            }
        }
    }
}
