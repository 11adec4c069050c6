/*
 * Backs the contact ("ring") screen, which lists one `ContactInfo` entry per chain.
 * `ApplyDefaultValue` sets an empty list and loads it from the user manager. The row command
 * requests contact for a chain and shows that row's receipt text or the error. The remaining
 * commands toggle contact info, call the partner, ask before opening an external app by URL, and
 * go back. Each server-calling command first passes the response to `IsSessionKeyNotCorrect` and
 * stops when that returns true.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Helpers;
using GarvaVia.Resources;
using System;

namespace GarvaVia
{
    public class RingViewModel : BaseViewModel<OptimizedObservableCollection<ContactInfo>>
    {
        private RelayCommand _backCommand;
        private RelayCommand _loadContactInfoCommand;
        private RelayCommand _callPartnerCommand;
        private RelayCommand<int> _buttonClickCommand;
        private RelayCommand<string> _openExternalAppByUrl;
        private RelayCommand<string> _enableCommand;
        private RelayCommand<string> _disableCommand;
        private RelayCommand<long> _toggleAllContactCommand;
        private UserManager _userManager;

        /// <summary>
        /// Created on first use and reused by every command except `CallPartnerCommand`, which
        /// makes its own instance for the call.
        /// </summary>
        private UserManager UserManager
        {
            get
            {
                if (_userManager == null)
                {
                    _userManager = new UserManager();
                }

                return _userManager;
            }
        }

        /// <summary>
        /// Enabling always passes -1 as the toggle time, while disabling passes the caller's time
        /// through unchanged.
        /// </summary>
        public void EnableContactInfoCommand(string chainId)
        {
            UserManager.ToggleContactInfo(chainId, true, -1L);
        }

        public void DisableContactInfoCommand(string chainId, long toggleTime)
        {
            UserManager.ToggleContactInfo(chainId, false, toggleTime);
        }

        public RelayCommand<long> ToggleAllContactCommand
        {
            get
            {
                // The async lambda has no await, so the toggle call runs synchronously when the
                // command executes.
                return this.DoCommand(ref _toggleAllContactCommand, async (currentTime) =>
                {
                    this.UserManager.ToggleAllContactInfo(currentTime);
                });
            }
        }

        public RelayCommand<int> ButtonClickCommand
        {
            get
            {
                // `rowIndex` indexes straight into `Model`, so it must lie within the current
                // list. The request carries only that row's chain id.
                return this.DoCommand(ref _buttonClickCommand, async (rowIndex) =>
                {
                    var response = await this.UserManager.RequestContact(new RequestContactRequest()
                    {
                        ChainId = Model[rowIndex].ChainId
                    });

                    // When the session check reports a problem, the command returns without
                    // showing any dialog of its own.
                    if (this.IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }

                    if (response.Success)
                    {
                        await Dialog.ShowMessage(Model[rowIndex].ReceiptText, AppResources.LabelNotice);
                    }
                    else
                    {
                        await Dialog.ShowMessage(response.Error.Message, AppResources.LabelNotice);
                    }
                });
            }
        }

        public RelayCommand LoadContactInfoCommand
        {
            get
            {
                return this.DoCommand(ref _loadContactInfoCommand, async () =>
                {
                    var response = await this.UserManager.GetContactInfo();

                    if (this.IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }
                    // The list is replaced only on success with non-null data. On failure, or when
                    // `Model` is still null, the current entries stay as they are.
                    if (response.Success && response.Data != null && Model != null)
                    { 
                        Model.Reset(response.Data);
                    }
                });
            }
        }

        public RelayCommand CallPartnerCommand
        {
            get
            {
                return this.DoCommand(ref _callPartnerCommand, async () =>
                {
                    var userManager = new UserManager();
                    var response = await userManager.CallPartner();

                    if (this.IsSessionKeyNotCorrect(response))
                    {
                        return;
                    }

                    if (response.Success)
                    {
                        // The company name is read from the shared lazy `UserManager`, not from
                        // the local instance that made the call, and is shown in upper case.
                        await Dialog.ShowMessage(string.Format(AppResources.LabelNoticeRingSuccess, UserManager.Company.Name.ToUpper()), AppResources.LabelNotice);
                    }
                    else
                    {
                        await Dialog.ShowMessage(AppResources.ErrorSorryTryAgain, AppResources.ErrorLabel);
                    }
                });
            }
        }

        public RelayCommand<string> OpenExternalAppByUrl
        {
            get
            {
                // A non-empty URL asks a yes/no question and opens the external app only on yes. A
                // null or empty URL only shows a notice.
                return this.DoCommand(ref _openExternalAppByUrl, async (url) =>
                {
                    if (!string.IsNullOrEmpty(url))
                    {
                        await Dialog.ShowMessage(AppResources.LabelNoticeRingNotLoggedIn, AppResources.LabelNotice, AppResources.ButtonYes, AppResources.ButtonNo, async (isOk) =>
                        {
                            if (isOk)
                            {
                                this.Navigator.OpenExternalApp(url);
                            }
                        });
                    }
                    else
                    {
                        await Dialog.ShowMessage(AppResources.LabelNoticePhoneEmpty, AppResources.LabelNotice, AppResources.ButtonOK, () => { });
                    }
                });
            }
        }

        public RelayCommand BackCommand
        {
            get
            {
                return this.DoCommand(ref _backCommand, () =>
                {
                    Navigator.GoBack();
                });
            }
        }

        public RingViewModel(GarvaVia.Navigator.IBBLNavigationService navigator, GalaSoft.MvvmLight.Views.IDialogService dialogService, ILoadingService loading)
            : base(navigator, dialogService, loading)
        {
            // The navigator is also kept in `_navigator`, in addition to being passed to the base
            // constructor.
            this._navigator = navigator;
        }

        /// <summary>
        /// Replacing `Model` with an empty collection first clears old entries. It also lets the
        /// load command's null check pass, so the fetched data can be applied.
        /// </summary>
        public override async void ApplyDefaultValue()
        {
            this.Model = new OptimizedObservableCollection<ContactInfo>();
            this.LoadContactInfoCommand.Execute(null);
        }

        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            // The base behavior is sent first, then this screen is reported under its own fixed
            // name.
            KeenManager.Keen.SendScreenBehavior("MainMenu_Campaign_Offers_Ring", null, null, null, null, timeAccess, timeStay, "View");
        }
    }
}
