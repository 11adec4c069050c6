namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='SampleSource']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/SampleSource", "", "Com.Google.Android.Exoplayer.ISampleSourceInvoker")]
    public interface ISampleSource : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// This takes no arguments and returns a reader. It shares the C# name Register with
        /// ILoadControl only because both Java methods are named register.
        /// </summary>
        [global::Android.Runtime.Register("register", "()Lcom/google/android/exoplayer/SampleSource$SampleSourceReader;", "GetRegisterHandler:Com.Google.Android.Exoplayer.ISampleSourceInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader Register();
    }
}
