/*
 * Provides a generic application base that caches the user and the Is3 login records in memory and
 * persists them through AppStorage. Init creates the single instance, holds it in a static field,
 * sets the resource culture and lets the subclass build its container. Each cached property loads
 * from storage on first read when its field is null. On write it either clears the stored table
 * for null or replaces its contents, then updates the field. Subclasses supply the culture,
 * container setup and SQL storage registration, and may override direction lookup and HTTP client
 * creation.
 */
using GarvaVia.Model;
using System.Globalization;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Keen.Core;
using GarvaVia.Resources;
using GarvaVia.ViewModel;
using CommonServiceLocator;

namespace GarvaVia
{
    public abstract class BaseApp<TUser> where TUser : BaseEntity, new ()
    {
        #region Members

        protected AppStorage _appStorage = new AppStorage ();
        protected TUser _user;
        protected Is3User _is3User;
        protected Is3IdToken _is3IdToken;
        public bool LocationHasUpdated = true;

        protected static BaseApp<TUser> _app;
        protected ViewModelLocator _locator;

        #endregion

        #region Constructors

        protected BaseApp ()
        {}

        public abstract void InitContainer ();

        public abstract void RegisterSQLDataStorage ();

        #endregion

        #region Abstract Properties

        protected abstract CultureInfo GetCurrentCultureInfo ();

        public static string CurrentCultureInfo { get; set; }

        #endregion

        #region Properties

        public AppStorage AppStorage { get { return _appStorage; } }

        public static BaseApp<TUser> Instance { get { return _app; } }

        public Is3User Is3User {
            get {
                // An empty table yields null, so the load is retried on each read until a value is
                // set.
                if (_is3User == null) { 
                    _is3User = _appStorage.LoadStorage<Is3User>();
                }
                return _is3User;
            }
            set {
                // Null clears the stored record, and any other value replaces it through
                // SaveStorage.
                if (value == null) { 
                    _appStorage.DeleteStorage<Is3User>();
                }
                if (value != null) {
                    _appStorage.SaveStorage<Is3User>(value);
                }
                _is3User = value;
            }
        }

        public Is3IdToken Is3IdToken {
            get {
                if (_is3IdToken == null) { 
                    _is3IdToken = _appStorage.LoadStorage<Is3IdToken>();
                }
                return _is3IdToken;
            }
            set {
                if (value == null) { 
                    _appStorage.DeleteStorage<Is3IdToken>();
                }
                if (value != null) {
                    _appStorage.SaveStorage<Is3IdToken>(value);
                }
                _is3IdToken = value;
            }
        }

        public virtual TUser User {
            get {
                if (_user == null) {
                    _user = _appStorage.LoadStorage<TUser> ();
                    // Only a User also restores its related resident list and position, which live
                    // in their own tables.
                    if (_user is User) {
                        (_user as User).NewBirthYearResidents = _appStorage.LoadListEntity<BirthYearResident>();
                        (_user as User).Position = _appStorage.LoadEntity<Position>();
                    }
                }
                return _user;
            }
            set {
                if (value == null) {
                    _appStorage.DeleteStorage<TUser> ();
                }
                if (value != null) {
                    _appStorage.SaveStorage<TUser> (value);
                    // Position is written only when the resident list is not null; otherwise both
                    // related tables keep their earlier rows.
                    if (value is User && ((value as User).NewBirthYearResidents != null)) {
                        _appStorage.SaveListEntity<BirthYearResident>((value as User).NewBirthYearResidents);
                        _appStorage.SaveEntity<Position>((value as User).Position);
                    }
                }
                _user = value;
            }
        }

        public bool IsRegistered {
            get {
                // Reading User may load from storage, so a user already stored in the database
                // counts as registered.
                return User != null;
            }
        }

        public ViewModelLocator Locator {
            get {
                return ServiceLocator.Current.GetInstance<ViewModelLocator> ();
            }
        }

        #endregion

        #region Methods

        public static T Init<T>() where T : BaseApp<TUser>, new () {
            // The static field is assigned before InitContainer runs, so Instance is already set
            // while the container is built.
            _app = new T ();
            GarvaVia.Resources.AppResources.Culture = _app.GetCurrentCultureInfo ();
            _app.InitContainer ();
            return (T)_app;
        }

        /// <summary>
        /// The base version does nothing and never calls returnInfo.
        /// </summary>
        public virtual void GetDirectionInfo (Double lat1, Double long1 , Double lat2, Double long2, Action<DirectionInfo> returnInfo) 
        {}

        public virtual HttpClient GetHttpClient ()
        {
            // A new client is created on each call.
            return new HttpClient ();
        }

        protected TStorage GetStorage <TStorage> () where TStorage : BaseEntity, new ()
        {
            return _appStorage.LoadStorage<TStorage> ();
        }

        protected void SaveStorage<TStorage> (TStorage value) where TStorage : BaseEntity, new ()
        {
            _appStorage.SaveStorage<TStorage> (value); 
        }

        #endregion

    }
}
