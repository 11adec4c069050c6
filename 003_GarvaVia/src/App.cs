/*
 * Holds app-wide state for the signed-in user: static coordinates with fallbacks, device and
 * location-service settings, and a User property that keeps the user's BirthYearResident list in
 * step with the local SQLite repository. A coordinate reads 0 until it is set. While it is 0, its
 * getter falls back to the registered user's position or, for an unregistered user, the company
 * location. Reading User fills an empty resident list from storage, and assigning User replaces
 * the stored resident rows with the new user's list.
 */
using CommonServiceLocator;
using GarvaVia.Model;
using GarvaVia.Resources;

namespace GarvaVia
{
    public abstract class App : BaseApp<User>
    {
        #region Fields
        /// <summary>
        /// Resolved from the service locator on every access, so the locator must be set up before
        /// User is read or written.
        /// </summary>
        protected BaseSQLiteRepository Repository
        {
            get { return ServiceLocator.Current.GetInstance<BaseSQLiteRepository>(); }
        }

        /// <summary>
        /// Zero means the coordinate is not set; the getters only try other sources while the field
        /// is still zero.
        /// </summary>
        private static double _lat;
        private static double _long;
        #endregion

        #region Constructors
        public App()
            : base()
        {

        }

        public App(App app)
            : base()
        {
            _app = app;
        }
        #endregion

        #region Properties
        public static double Lat
        {
            get
            {
                // A registered user with a position comes first. An unregistered user gets the
                // company latitude if a company exists. Otherwise the stored value is returned,
                // which is 0 in this branch.
                if (_lat == 0
                    && Instance.IsRegistered
                    && Instance.User.Position != null)
                {
                    return Instance.User.Position.Latitute;
                }
                else if (_lat == 0
                         && !Instance.IsRegistered
                         && UserManager.Company != null)
                {
                    return UserManager.Company.Latitude;
                }
                else return _lat;
            }
            set { _lat = value; }
        }

        public static double LocationPickerLat
        {
            get { return UserManager.LocationPicker.Lat; }
        }

        public static double LocationPickerLong
        {
            get { return UserManager.LocationPicker.Long; }
        }

        public static double Long
        {
            get
            {
                // Same order as Lat: the user's position when registered, the company longitude
                // when not.
                if (_long == 0
                    && Instance.IsRegistered
                    && Instance.User.Position != null)
                {
                    return Instance.User.Position.Longtitute;
                }
                else if (_long == 0
                         && !Instance.IsRegistered
                         && UserManager.Company != null)
                {
                    return UserManager.Company.Longitude;
                }
                return _long;
            }
            set { _long = value; }
        }

        public static DeviceInfo DeviceInfo { get; set; }

        public override User User 
        { 
            get
            {
                var user = base.User;
                if (user != null)
                {
                    // A null or empty list is reloaded with every BirthYearResident row in the
                    // repository, with no filter by user, and stays attached to the returned user
                    // object.
                    if (user.NewBirthYearResidents == null ||
                        user.NewBirthYearResidents.Count == 0)
                    {
                        var birthYearResidents = Repository.GetAll<BirthYearResident>();
                        user.NewBirthYearResidents = birthYearResidents;
                    }
                }

                return user;
            }
            set 
            {
                // The stored residents are deleted even when value is null, so assigning null also
                // clears them from the repository.
                base.User = value;
                //Save BirthYearResident
                Repository.DeleteAll<BirthYearResident>();
                if (value != null && value.NewBirthYearResidents != null)
                {
                    // Each resident gets the new user's UserId before saving.
                    for (int index = 0; index < value.NewBirthYearResidents.Count; index++)
                    {
                        value.NewBirthYearResidents[index].UserId = value.UserId;
                    }
                    Repository.Save(value.NewBirthYearResidents);
                }
            }
        }

        /// <summary>
        /// Có phải là khách du lịch, hay không? Nếu ở quê nhà chắc chắn sẽ là false
        /// </summary>
        public static bool IsUserAbroad { get; set; } = false;

        /// <summary>
        /// LocationService hiện tại, mặc định ban đầu là NoGPS
        /// </summary>
        public static LocationService LocationService { get; set; } = LocationService.NoGPS;
        #endregion
    }
}
