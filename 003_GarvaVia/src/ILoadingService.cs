/*
 * Shows and hides a loading indicator, with separate dominant show and hide calls.
 */
namespace GarvaVia
{
	public interface ILoadingService
	{
		void Show();

		void Hide();

        void ShowDominantly();

        void HideDominantly();

    }
}
