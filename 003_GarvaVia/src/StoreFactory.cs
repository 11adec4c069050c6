/*
 * Supplies sample stores: eleven fixed Store objects are moved around a given position and handed
 * out as a cached list. GetStoresAround rebuilds that list when none exists yet, or when both
 * coordinates differ from the last center, and scatters the stores with random offsets. Stores
 * calls it with App.Lat and App.Long only while the cache is empty, and afterwards keeps returning
 * the cached list. The cache, the last center and the Store objects themselves are all static and
 * shared, so every rebuild moves the same instances that earlier callers already hold.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace GarvaVia
{
    public class StoreFactory
    {
        /// <summary>
        /// Cache shared by Stores and GetStoresAround. It stays null until the first call, and
        /// after that only GetStoresAround replaces it.
        /// </summary>
        private static List<Store> _stores;

        /// <summary>
        /// Template stores. Every rebuild overwrites their coordinates and UpdatedDate, so only
        /// their other values reach callers. Entries without ShowType keep Store's default of 1.
        /// </summary>
        private static List<Store> _osloStores = new List<Store>
        {
            new Store
            {
                // Id, from the base entity, and StoreId carry the same number in each sample.
                Id = 1,
                StoreId = 1,
                Name = "Clas Ohlson",
                Address = "Torggata 6 0181 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                Latitude = 9.9135245,
                Longitude = 10.7466482,
                OpenTime = "9:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90),
                ImageUrl = "http://www.benefits-card.example/media/partners/insurance_logo.png?h=120&la=nb-NO&w=627",
                ShowType = 2
            },
            new Store
            {
                Id = 2,
                StoreId = 2,
                Name = "Gina Tricot",
                Address = "Torggata 7 0181 Oslo",
                Description = "",
                Latitude = 59.913886,
                Longitude = 10.7473581,
                OpenTime = "10:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90),
                ImageUrl = "http://building-store.example/Static/images/logotype.png",
                ShowType = 2
            },
            new Store
            {
                Id = 3,
                StoreId = 3,
                Name = "Fiskeriet fiskebutikk",
                Address = "Torggata 6 0181 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "https://www.benefits-card.example/media/partners/mobile_logo.png?h=100&la=nb-NO&w=524",
                Latitude = 59.9140674,
                Longitude =  10.7479568,
                OpenTime = "9:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90),
                ShowType = 1
            },
            new Store
            {
                Id = 4,
                StoreId = 4,
                Name = "FotoVideo",
                Address = "Møllergata 4 0179 Oslo",
                Description = "Norges største foto og videobutikk! Din video- og fotobutikk på nett.\n",
                ImageUrl = "http://paint-store.example/resources/eshop/NO/images/logo.gif",
                Latitude = 59.9137762,
                Longitude =  10.7461262,
                OpenTime = "10:00 am – 6:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90),
                ShowType = 1
            },
            new Store
            {
                Id = 5,
                StoreId = 5,
                Name = "Big Dipper Records",
                Address = "Møllergata 1 0179 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl="",
                Latitude = 59.9135731,
                Longitude =  10.7481858,
                OpenTime = "10:00 am – 6:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)
            },
            new Store
            {
                Id = 6,
                StoreId = 6,
                Name = "Eplehuset",
                Address = "Storgata 17 0184 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl="",
                Latitude = 59.91350115,
                Longitude =  10.7507402,
                OpenTime = "10:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)
            },
            new Store
            {
                Id = 7,
                StoreId = 7,
                Name = "Bærre Lækkert Postkort & Kart",
                Address = "Storgata 36 0182 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "",
                Latitude = 59.9140427,
                Longitude =  10.753924,
                OpenTime = "10:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)
            },
            new Store
            {
                Id = 8,
                StoreId = 8,
                Name = "Gunerius",
                Address = "Storgata 32 0184 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "",
                Latitude = 59.9140427,
                Longitude =  10.753924,
                OpenTime = "10:00 am – 7:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)
            },
            new Store
            {
                Id = 9,
                StoreId = 9,
                Name = "Oslo Sweater shop AS",
                Address = "Biskop Gunnerus' gate 3 0155 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "",
                Latitude = 59.9124091,
                Longitude =  10.7497311,
                OpenTime = "10:00 am – 6:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)
            },
            new Store
            {
                Id = 10,
                StoreId = 10,
                Name = "Apotek 1 Oslo City",
                Address = "Stenersgata 1 0050 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "",
                Latitude = 59.9126488,
                Longitude =  10.7532101,
                OpenTime = "7:00 am – 9:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)

            },
            new Store
            {
                Id = 11,
                StoreId = 11,
                Name = "Byporten Shopping",
                Address = "Jernbanetorget 6 0154 Oslo",
                Description = "Chain retailer of electrical accessories, hardware and household products, plus sporting equipment.",
                ImageUrl = "",
                Latitude = 59.9124345,
                Longitude =  10.7528937,
                OpenTime = "10:00 am – 9:00 pm",
                UpdatedDate = DateTime.UtcNow.AddDays(-90)

            },
        };

        public static readonly string[] StoreNames =
        {

            "Julehuset",
            "Jarlens Vaskoteque",
            "IKea",
            "Flappy bird",
            "Bergen Storsenter",
            "Sweaterman",
            "Russian Dolls",
            "Kjøttbasaren",
            "Galleriet",
            "Floyen Kiosk"
        };
        
        /// <summary>
        /// Because of the ??, a later change to App.Lat or App.Long does not refresh the list here.
        /// Only a direct call to GetStoresAround with new coordinates does.
        /// </summary>
        public static List<Store> Stores
		{
            get
            {
                _stores = _stores ?? GetStoresAround(App.Lat, App.Long);
                return _stores;
            }
		}

        /// <summary>
        /// Center of the last rebuild. Both values start at 0, so the first rebuild is triggered by
        /// _stores being null, not by this comparison.
        /// </summary>
        private static double _centerLatitude;
        private static double _centerLongitude;
        public static List<Store> GetStoresAround(double latitude, double longitude)
        {

            // The new center must differ in both coordinates. Moving only north-south or only
            // east-west, or repeating the same center, returns the cached list unchanged.
            if(_stores == null ||
            (_stores != null&& latitude != _centerLatitude && longitude != _centerLongitude))
            {
                _stores = new List<Store>();
                // A new Random is created for each rebuild, so scattered positions are not
                // reproducible from one rebuild to the next.
                Random rdm = new Random();
                for(int i = 0; i < _osloStores.Count;i++)
                {
                    // Even indexes move south and west of the center, odd indexes north and east,
                    // each axis by its own random amount in [0, 0.01) degrees. Example: latitude
                    // 59.91 with i = 0 and NextDouble 0.5 gives 59.91 - 0.005 = 59.905; i = 1 with
                    // 0.25 gives 59.9125.
                    _osloStores[i].Latitude = latitude + (i % 2 == 0 ? -1 : 1)*rdm.NextDouble() / 100;
                    _osloStores[i].Longitude = longitude + (i % 2 == 0 ? -1 : 1)*rdm.NextDouble() / 100;
                    // Every rebuild stamps the same age, 80 days before now, replacing the 90 days
                    // set in the template.
                    _osloStores[i].UpdatedDate = DateTime.UtcNow.AddDays(-80);
                }
                _centerLatitude = latitude;
                _centerLongitude = longitude;
                // The new list holds the same instances as _osloStores, so a list returned before
                // this rebuild also shows the moved coordinates.
                _stores.AddRange(_osloStores);
            }

            // The same list object is returned until the next rebuild, so every caller shares it
            // and any change one caller makes is seen by the others.
            return _stores;
        }
	}
}
