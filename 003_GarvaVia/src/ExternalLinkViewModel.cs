using GalaSoft.MvvmLight.Command;
using GarvaVia.Navigator;

namespace GarvaVia
{
    /// <summary>
    /// Web page for a link. The page sets WebUrl to the URL it was opened with (the navigation
    /// parameter of "ExternalLink" and "StoreboxExternalLink").
    /// </summary>
    public class ExternalLinkViewModel : BaseViewModel
    {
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

        public ExternalLinkViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }
    }
}
