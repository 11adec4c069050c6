namespace Com.Google.Android.Exoplayer.Drm
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.drm']/interface[@name='DrmSessionManager']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/drm/DrmSessionManager", "", "Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker")]
    public interface IDrmSessionManager : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The error is returned as a value rather than thrown. Callers have to read it to see it.
        /// </summary>
        global::Java.Lang.Exception Error {
            [global::Android.Runtime.Register("getError", "()Ljava/lang/Exception;", "GetGetErrorHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// The returned type is the platform Android.Media.MediaCrypto, not a wrapper defined in
        /// this binding.
        /// </summary>
        global::Android.Media.MediaCrypto MediaCrypto {
            [global::Android.Runtime.Register("getMediaCrypto", "()Landroid/media/MediaCrypto;", "GetGetMediaCryptoHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// The state comes back as a raw int with no managed enum. Callers compare it against the
        /// numeric values directly.
        /// </summary>
        int State {
            [global::Android.Runtime.Register("getState", "()I", "GetGetStateHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        void Close();

        /// <summary>
        /// Open takes DrmInitData, while Close takes nothing.
        /// </summary>
        [global::Android.Runtime.Register("open", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V", "GetOpen_Lcom_google_android_exoplayer_drm_DrmInitData_Handler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        void Open(global::Com.Google.Android.Exoplayer.Drm.DrmInitData p0);

        /// <summary>
        /// The C# string crosses JNI as java.lang.String, per "(Ljava/lang/String;)Z".
        /// </summary>
        [global::Android.Runtime.Register("requiresSecureDecoderComponent", "(Ljava/lang/String;)Z", "GetRequiresSecureDecoderComponent_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        bool RequiresSecureDecoderComponent(string p0);
    }
}
