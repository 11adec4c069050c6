/*
 * Provides the address and header for an embedded member portal page, plus a logout for it.
 * ApplyDefaultValue uses the company's portal address, or StringConstants.PortalUrl when that
 * address is blank or whitespace. IS3LogoutCommand logs a registered user out through the base
 * LogOut and sends a guest back to the MainMenuForGuest page instead.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using Keen;

namespace GarvaVia
{
    public class PortalViewModel : BaseViewModel
    {
        public const string WEB_URL_PROPERTY = "WebUrl";
        public const string TEXT_HEADER_PROPERTY = "TextHeader";

        UserManager _userManager;

        private string _webUrl = string.Empty;
        private string _textHeader = string.Empty;

        public string WebUrl
        {            
            get { return _webUrl; }
            set{ Set(() => WebUrl, ref _webUrl, value); }
        }

        public string TextHeader
        {
            get { return _textHeader; }
            set { Set(() => TextHeader, ref _textHeader, value); }
        }

        RelayCommand _backCommand;
        public RelayCommand BackCommand
        {
            get
            {
                return DoCommand(ref _backCommand, () => Navigator.GoBack());
            }
        }

        RelayCommand _is3LogoutCommand;

        public RelayCommand IS3LogoutCommand
        {
            get
            {
                return DoCommand(ref _is3LogoutCommand, async () =>
                {
                    // Registered users go through LogOut with false; guests only return to the
                    // guest main menu.
                    if (BaseApp<User>.Instance.IsRegistered)
                        await LogOut(false);
                    else
                        Navigator.BackTo("MainMenuForGuest");
                });
            }
        }

        public PortalViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
            _userManager = new UserManager();
        }

        public async override void ApplyDefaultValue()
        {
            // Without a loaded company, WebUrl keeps its value, which is empty on first use; the
            // header is set either way.
            if(UserManager.Company != null)
            {
                if(string.IsNullOrWhiteSpace(UserManager.Company?.PortalUrl))
                {
                    WebUrl = StringConstants.PortalUrl;
                }
                else
                {
                    WebUrl = UserManager.Company.PortalUrl;
                }
            }
                
            TextHeader = Resources.AppResources.PortalHeader;
        }

    }
}
