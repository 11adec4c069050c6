using GarvaVia.Navigator;

namespace GarvaVia
{
    /// <summary>
    /// Model of the Android head's Main screen, the frame the pages open in. It holds only the
    /// navigator.
    /// </summary>
    public class MainActivityViewModel : BaseViewModel
    {
        public MainActivityViewModel(IBBLNavigationService navigator)
        {
            _navigator = navigator;
        }
    }
}
