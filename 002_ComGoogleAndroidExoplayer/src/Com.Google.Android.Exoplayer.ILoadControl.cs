namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='LoadControl']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/LoadControl", "", "Com.Google.Android.Exoplayer.ILoadControlInvoker")]
    public interface ILoadControl : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        global::Com.Google.Android.Exoplayer.Upstream.IAllocator Allocator {
            [global::Android.Runtime.Register("getAllocator", "()Lcom/google/android/exoplayer/upstream/Allocator;", "GetGetAllocatorHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
            get;
        }
        /// <summary>
        /// Unregister receives only the object, so the same object passed here must be passed
        /// there.
        /// </summary>
        [global::Android.Runtime.Register("register", "(Ljava/lang/Object;I)V", "GetRegister_Ljava_lang_Object_IHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void Register(global::Java.Lang.Object p0, int p1);
        [global::Android.Runtime.Register("trimAllocator", "()V", "GetTrimAllocatorHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void TrimAllocator();
        [global::Android.Runtime.Register("unregister", "(Ljava/lang/Object;)V", "GetUnregister_Ljava_lang_Object_Handler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void Unregister(global::Java.Lang.Object p0);
        /// <summary>
        /// "(Ljava/lang/Object;JJZ)Z" gives two longs before the bool. p1 and p2 are both long, so
        /// swapping them at a call site compiles without any warning.
        /// </summary>
        [global::Android.Runtime.Register("update", "(Ljava/lang/Object;JJZ)Z", "GetUpdate_Ljava_lang_Object_JJZHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        bool Update(global::Java.Lang.Object p0, long p1, long p2, bool p3);
    }
}
