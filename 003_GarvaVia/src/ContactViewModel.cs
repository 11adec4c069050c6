/*
 * Shows the company's contact details. Opening the screen first shows the company already held in
 * UserManager.Company, then asks the server for the company info and replaces the model with the
 * reply's data. Links from the view go through OpenExternalAppByUrl to the external link page.
 */
using System;
using GalaSoft.MvvmLight.Command;
using GarvaVia.DAL;
using GarvaVia.Navigator;
using GarvaVia.Resources;
using Keen;

namespace GarvaVia
{
	public class ContactViewModel : BaseViewModel<Company>
	{
		string _textHeader = String.Empty;
		public string TextHeader
		{
			get { return _textHeader; }
			set { Set(() => TextHeader, ref _textHeader, value); }
		}

		RelayCommand _backCommand;
		public RelayCommand BackCommand
		{    
			get { return DoCommand(ref _backCommand, () => Navigator.GoBack()); }
		}

		RelayCommand<string> _openExternalAppByUrl;
		public RelayCommand<string> OpenExternalAppByUrl
		{
			get { return DoCommand(ref _openExternalAppByUrl, (url) => 
				{
					// A null or empty link is ignored, so nothing opens.
					if(!string.IsNullOrEmpty(url))
						Navigator.NavigateTo(PageKey.ExternalLink, url);
				}); }
		}

		public ContactViewModel(IBBLNavigationService navigator, ILoadingService loading)
		{
			_navigator = navigator;
            _loading = loading;
		}

		public async override void ApplyDefaultValue()
		{
			TextHeader = Resources.AppResources.Contact;
			Model = UserManager.Company;

            UserManager userManager = new UserManager();
            GetCompanyResponse response = await userManager.GetCompanyInfo();
            // A failed session check stops here and leaves the cached company on screen.
            if (IsSessionKeyNotCorrect(response))
            {
                return;
            }
            Model = response.Data;
		}
        /// <summary>
        /// Reports a view of the contact screen, with arrival time and stay length.
        /// </summary>
        public override void SendUserBehavior(DateTime timeAccess, TimeSpan timeStay)
        {
            base.SendUserBehavior(timeAccess, timeStay);
            KeenManager.Keen.SendScreenBehavior("Contact", null, null, null, null, timeAccess, timeStay, "View", null, null);
        }
	}
}
