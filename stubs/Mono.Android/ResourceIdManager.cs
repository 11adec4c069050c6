// Stand-in of the Xamarin.Android host (Mono.Android): not the real runtime. The Android head's
// Resource classes call ResourceIdManager from their static constructors; with no aapt run here
// the ids already hold their values, so there is nothing to update.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
