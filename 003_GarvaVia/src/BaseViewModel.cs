using System;
using System.Threading.Tasks;
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using GarvaVia.DAL;
using GarvaVia.Interface;
using GarvaVia.Navigator;
using GarvaVia.ViewModel;

namespace GarvaVia
{
    /// <summary>
    /// Base of every view model: the platform services, cached commands, the screen event sent to
    /// Keen when a screen is left, and the logout that ends the member session.
    /// </summary>
    public abstract class BaseViewModel : ViewModelBase
    {
        #region Members

        protected IBBLNavigationService _navigator;
        protected IDialogService _dialog;
        protected ILoadingService _loading;
        protected IWebViewDialog _webViewDialog;

        #endregion

        #region Constructors

        protected BaseViewModel()
        {
        }

        protected BaseViewModel(IBBLNavigationService navigator, IDialogService dialog, ILoadingService loading)
        {
            _navigator = navigator;
            _dialog = dialog;
            _loading = loading;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The services given to the constructor; a view model built without them (a row or sub view
        /// model) resolves them from the service locator on first read.
        /// </summary>
        public IBBLNavigationService Navigator
        {
            get { return _navigator ?? (_navigator = ServiceLocator.Current.GetInstance<IBBLNavigationService>()); }
        }

        public IDialogService Dialog
        {
            get { return _dialog ?? (_dialog = ServiceLocator.Current.GetInstance<IDialogService>()); }
        }

        public ILoadingService Loading
        {
            get { return _loading ?? (_loading = ServiceLocator.Current.GetInstance<ILoadingService>()); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates the command on the first call and caches it in cmd. The action is kept alive by
        /// the command, so lambdas that capture locals are not lost to the garbage collector.
        /// </summary>
        protected RelayCommand DoCommand(ref RelayCommand cmd, Action execute, Func<bool> canExecute = null)
        {
            return cmd ?? (cmd = new RelayCommand(execute, canExecute, true));
        }

        protected RelayCommand<T> DoCommand<T>(ref RelayCommand<T> cmd, Action<T> execute)
        {
            return cmd ?? (cmd = new RelayCommand<T>(execute, true));
        }

        /// <summary>
        /// Called by the view each time the screen appears.
        /// </summary>
        public virtual void ApplyDefaultValue()
        {
        }

        /// <summary>
        /// Called by the view when the screen is left; overrides send the event of their own screen.
        /// </summary>
        public virtual void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
        }

        /// <summary>
        /// True when the server refused the call because the member session is unknown or expired
        /// (error code 401); the member is then logged out as ForceLoggingOut does.
        /// </summary>
        public bool IsSessionKeyNotCorrect(BaseResponse response)
        {
            if (response != null && !response.Success && response.Error?.Code == 401)
            {
                ForceLoggingOut();
                return true;
            }
            return false;
        }

        public async void IS3Logout(bool navigationParameter)
        {
            await LogOut(navigationParameter);
        }

        /// <summary>
        /// Tells the servers while the tokens are still stored, clears the tokens, the Is3 profile, the
        /// member and the member's locally kept accounts and bonus transactions, then opens the guest
        /// menu with a cleared history. navigationParameter is the parameter of that navigation, as
        /// in CreditCardViewModel's logout.
        /// </summary>
        public async Task LogOut(bool navigationParameter)
        {
            var userManager = new UserManager();
            await userManager.Is3Logout();
            await userManager.NotifyLogoutEvent();

            BaseApp<User>.Instance.Is3IdToken = null;
            BaseApp<User>.Instance.Is3User = null;
            BaseApp<User>.Instance.User = null;
            await new CreditCardManager().DeleteAllLocalCards();
            ServiceLocator.Current.GetInstance<BaseSQLiteRepository>().DeleteAll<BonusTransaction>();

            Loading.Hide();
            Navigator.ClearAndNavigateTo(ViewModelLocator.MainMenuForGuestKey, navigationParameter);
        }

        public void ForceLoggingOut()
        {
            IS3Logout(false);
        }

        #endregion
    }

    public abstract class BaseViewModel<T> : BaseViewModel
    {
        private T _model;

        public virtual T Model
        {
            get { return _model; }
            set { Set(() => Model, ref _model, value); }
        }

        protected BaseViewModel()
        {
        }

        protected BaseViewModel(T model)
        {
            Model = model;
        }

        protected BaseViewModel(IBBLNavigationService navigator, IDialogService dialog, ILoadingService loading)
            : base(navigator, dialog, loading)
        {
        }
    }

    /// <summary>
    /// A view model whose Model is a collection of TItem view models.
    /// </summary>
    public abstract class BaseViewModel<TCollection, TItem> : BaseViewModel<TCollection>
    {
        protected BaseViewModel()
        {
        }
    }
}
