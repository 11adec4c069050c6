namespace GarvaVia.TALLABEX.Droid
{
    /// <summary>
    /// The console shows no spinner: the host waits until the page's work is done instead.
    /// </summary>
    public class LoadingService : ILoadingService
    {
        public void Show() { }
        public void Hide() { }
        public void ShowDominantly() { }
        public void HideDominantly() { }
    }
}
