using GalaSoft.MvvmLight.Command;
using GarvaVia.Navigator;
using GarvaVia.Model;
using GeoJSON.Net.Feature;
using Newtonsoft.Json;
using System.Linq;

namespace GarvaVia
{
    /// <summary>
    /// Picks the location the offers are filtered by when the device has none. Model holds the
    /// counties' shapes to pick on; Lat and Long the picked point, saved for App.LocationPickerLat
    /// and App.LocationPickerLong.
    /// </summary>
    public class LocationPickerViewModel : BaseViewModel<FeatureCollection>
    {
        private double _lat;
        private double _long;
        private RelayCommand _saveLocationCommand;
        private RelayCommand _backCommand;

        public double Lat
        {
            get { return _lat; }
            set { Set(() => Lat, ref _lat, value); }
        }

        public double Long
        {
            get { return _long; }
            set { Set(() => Long, ref _long, value); }
        }

        /// <summary>
        /// Keeps the picked point as the only stored LocationPicker, then returns.
        /// </summary>
        public RelayCommand SaveLocationCommand
        {
            get
            {
                return DoCommand(ref _saveLocationCommand, () =>
                {
                    UserManager userManager = new UserManager();
                    userManager.SaveLocationPicker(new LocationPicker() { Lat = Lat, Long = Long });
                    Navigator.GoBack();
                });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        public LocationPickerViewModel(IBBLNavigationService navigator, ILoadingService loading)
        {
            _navigator = navigator;
            _loading = loading;
        }

        /// <summary>
        /// Starts from the point picked before (0,0 when none) and loads the county shapes, which are
        /// kept locally; without an answer from the server the kept ones are shown.
        /// </summary>
        public override async void ApplyDefaultValue()
        {
            base.ApplyDefaultValue();
            Lat = App.LocationPickerLat;
            Long = App.LocationPickerLong;

            _loading.Show();
            UserManager userManager = new UserManager();
            Model = await userManager.GetCountyGeoJson();
            if (Model != null)
            {
                userManager.SaveCounties(Model.Features.Select(f => new County { Feature = JsonConvert.SerializeObject(f) }).ToList());
            }
            else
            {
                Model = new FeatureCollection { Features = userManager.LoadLocalCounties().Select(c => JsonConvert.DeserializeObject<Feature>(c.Feature)).ToList() };
            }
            _loading.Hide();
        }
    }
}
