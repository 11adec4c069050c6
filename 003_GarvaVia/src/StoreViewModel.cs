namespace GarvaVia
{
    /// <summary>
    /// One store in a list or on a map.
    /// </summary>
    public class StoreViewModel : BaseViewModel<Store>
    {
        public StoreViewModel(Store store) : base(store)
        {
        }
    }
}
