/*
 * Supplies the address and header for an embedded membership web page. ApplyDefaultValue uses the
 * company's own membership address and falls back to StringConstants.BecomeAMemberUrl when that
 * address is blank or whitespace. The header is fixed text, and BackCommand only returns to the
 * previous page.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using Keen;

namespace GarvaVia
{
    public class BecomeAMemberViewModel : BaseViewModel
    {
        public const string WEB_URL_PROPERTY = "WebUrl";
        public const string TEXT_HEADER_PROPERTY = "TextHeader";

        private string _textHeader = string.Empty;
        private string _webUrl = string.Empty;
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

        public BecomeAMemberViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }

        public override void ApplyDefaultValue()
        {
            // With no company loaded, WebUrl keeps its current value, which is empty on first use;
            // the header below is still set.
            if (UserManager.Company != null)
            {
                if (string.IsNullOrWhiteSpace(UserManager.Company.BecomeAMemberUrl))
                {
                    WebUrl = StringConstants.BecomeAMemberUrl;
                }
                else
                {
                    WebUrl = UserManager.Company.BecomeAMemberUrl;
                }
            }
                
            TextHeader = "Bli medlem";
        }
    }
}
