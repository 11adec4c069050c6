/*
 * Gives the address and header for an embedded page for finding a home. ApplyDefaultValue uses the
 * company's own address when it has one, and StringConstants.FindAHomeUrl when that address is
 * blank or whitespace. The header comes from the app resources, and BackCommand returns to the
 * previous page.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using Keen;

namespace GarvaVia
{
    public class FindAHomeViewModel : BaseViewModel
    {
        public const string WEB_URL_PROPERTY = "WebUrl";
        public const string TEXT_HEADER_PROPERTY = "TextHeader";

        private string _webUrl = string.Empty;
        private string _textHeader = string.Empty;

        public string WebUrl
        {
            get { return _webUrl; }
            set { Set(() => WebUrl, ref _webUrl, value); }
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

        public FindAHomeViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

        public async override void ApplyDefaultValue()
        {
            // Without a loaded company, WebUrl keeps its value, which is empty on first use; only
            // the header is set.
            if (UserManager.Company != null)
            {
                if (string.IsNullOrWhiteSpace(UserManager.Company.FindAHomeUrl))
                {
                    WebUrl = StringConstants.FindAHomeUrl;
                }
                else
                {
                    WebUrl = UserManager.Company.FindAHomeUrl;
                }
            }   
            TextHeader = Resources.AppResources.FindAHome;
        }
    }
}
