/*
 * Adds to MvvmLight's INavigationService: clear and navigate, go back to a page key, open an
 * external URL, check a key, and open or dismiss dialogs with a completion action.
 */
using GalaSoft.MvvmLight.Views;

namespace GarvaVia.Navigator
{
	public interface IBBLNavigationService : INavigationService
	{
		void ClearAndNavigateTo(string pageKey);

		void ClearAndNavigateTo(string pageKey, object parameter);

		void BackTo(string pageKey);

		void OpenExternalApp(string url);

		bool ContainsKey(string key);

		void OpenDialog(string pageKey, System.Action afterFinishedDialog);

        void OpenDialog(string pageKey, object parameter, System.Action afterFinishedDialog);
        void DismissDialog();
	}
}
