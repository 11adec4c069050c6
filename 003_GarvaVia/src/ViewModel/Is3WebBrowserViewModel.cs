/*
 * Backs a web page screen: WebUrl and TextHeader raise change notifications through Set so that a
 * bound view updates, and BackCommand returns to the previous page.
 */
using GalaSoft.MvvmLight.Command;
using GarvaVia.Navigator;

namespace GarvaVia.ViewModel
{
	public class Is3WebBrowserViewModel : BaseViewModel
	{
		public const string WEB_URL_PROPERTY = "WebUrl";
		public const string TEXT_HEADER_PROPERTY = "TextHeader";
		private string _webUrl = string.Empty;
		private string _textHeader = string.Empty;
		protected RelayCommand _backCommand;
       
		public string WebUrl
		{
			get
			{
				return this._webUrl;
			}
			set
			{
				base.Set(()=>WebUrl, ref this._webUrl, value);
			}
		}
		public string TextHeader
		{
			get
			{
				return this._textHeader;
			}
			set
			{
				base.Set<string>(()=>TextHeader, ref this._textHeader, value);
			}
		}
		public RelayCommand BackCommand
		{
			get
			{
				return base.DoCommand(ref this._backCommand, delegate()
				{
					this.Navigator.GoBack();
				});
			}
		}

		/// <summary>
		/// Only the navigator is stored; no dialog or loading service is assigned here.
		/// </summary>
		public Is3WebBrowserViewModel(IBBLNavigationService navigator)
		{
			
			_navigator = navigator;
		}
	}
}
