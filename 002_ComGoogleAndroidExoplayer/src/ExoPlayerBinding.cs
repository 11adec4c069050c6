namespace Com.Google.Android.Exoplayer
{
    /// <summary>
    /// The Java name and the invoker type name in this attribute must match the Java interface and
    /// the C# invoker exactly. Both are resolved by string at run time, so renaming either one
    /// compiles but breaks wrapping of Java objects.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer", "", "Com.Google.Android.Exoplayer.IExoPlayerInvoker")]
    public interface IExoPlayer : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// JNI signature "()I" is a Java int, so the percentage comes back as a 32-bit int.
        /// </summary>
        int BufferedPercentage {
            [global::Android.Runtime.Register("getBufferedPercentage", "()I", "GetGetBufferedPercentageHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// "()J" is a Java long. The C# type must stay long, or the property no longer matches its
        /// signature.
        /// </summary>
        long BufferedPosition {
            [global::Android.Runtime.Register("getBufferedPosition", "()J", "GetGetBufferedPositionHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        long CurrentPosition {
            [global::Android.Runtime.Register("getCurrentPosition", "()J", "GetGetCurrentPositionHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        long Duration {
            [global::Android.Runtime.Register("getDuration", "()J", "GetGetDurationHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// This is read-only, unlike PlayWhenReady below, which has a registered getter and setter.
        /// </summary>
        bool IsPlayWhenReadyCommitted {
            [global::Android.Runtime.Register("isPlayWhenReadyCommitted", "()Z", "GetIsPlayWhenReadyCommittedHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// Getter and setter are registered separately. Each handler name in their connector
        /// strings must exist on the invoker.
        /// </summary>
        bool PlayWhenReady {
            [global::Android.Runtime.Register("getPlayWhenReady", "()Z", "GetGetPlayWhenReadyHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
            [global::Android.Runtime.Register("setPlayWhenReady", "(Z)V", "GetSetPlayWhenReady_ZHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            set;
        }

        global::Android.OS.Looper PlaybackLooper {
            [global::Android.Runtime.Register("getPlaybackLooper", "()Landroid/os/Looper;", "GetGetPlaybackLooperHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        int PlaybackState {
            [global::Android.Runtime.Register("getPlaybackState", "()I", "GetGetPlaybackStateHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        [global::Android.Runtime.Register("addListener", "(Lcom/google/android/exoplayer/ExoPlayer$Listener;)V", "GetAddListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void AddListener(global::Com.Google.Android.Exoplayer.IExoPlayerListener p0);

        /// <summary>
        /// This has the same JNI signature as SendMessage, and only the Java method name tells them
        /// apart. Swapping the names in these two attributes would compile and silently swap which
        /// Java method runs.
        /// </summary>
        [global::Android.Runtime.Register("blockingSendMessage", "(Lcom/google/android/exoplayer/ExoPlayer$ExoPlayerComponent;ILjava/lang/Object;)V", "GetBlockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void BlockingSendMessage(global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0, int p1, global::Java.Lang.Object p2);

        [global::Android.Runtime.Register("getRendererEnabled", "(I)Z", "GetGetRendererEnabled_IHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        bool GetRendererEnabled(int p0);

        [global::Android.Runtime.Register("getRendererHasMedia", "(I)Z", "GetGetRendererHasMedia_IHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        bool GetRendererHasMedia(int p0);

        /// <summary>
        /// The params array maps to a single Java TrackRenderer array argument. Calling this with
        /// no arguments passes an empty array, not null.
        /// </summary>
        [global::Android.Runtime.Register("prepare", "([Lcom/google/android/exoplayer/TrackRenderer;)V", "GetPrepare_arrayLcom_google_android_exoplayer_TrackRenderer_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void Prepare(params global::Com.Google.Android.Exoplayer.TrackRenderer[] p0);

        [global::Android.Runtime.Register("release", "()V", "GetReleaseHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void Release();

        [global::Android.Runtime.Register("removeListener", "(Lcom/google/android/exoplayer/ExoPlayer$Listener;)V", "GetRemoveListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void RemoveListener(global::Com.Google.Android.Exoplayer.IExoPlayerListener p0);

        [global::Android.Runtime.Register("seekTo", "(J)V", "GetSeekTo_JHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void SeekTo(long p0);

        [global::Android.Runtime.Register("sendMessage", "(Lcom/google/android/exoplayer/ExoPlayer$ExoPlayerComponent;ILjava/lang/Object;)V", "GetSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void SendMessage(global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0, int p1, global::Java.Lang.Object p2);

        /// <summary>
        /// "(IZ)V" fixes the order: the int renderer index comes first, then the bool.
        /// </summary>
        [global::Android.Runtime.Register("setRendererEnabled", "(IZ)V", "GetSetRendererEnabled_IZHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void SetRendererEnabled(int p0, bool p1);

        [global::Android.Runtime.Register("stop", "()V", "GetStopHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void Stop();
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='ExoPlayer.ExoPlayerComponent']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer$ExoPlayerComponent", "", "Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponentInvoker")]
    public interface IExoPlayerExoPlayerComponent : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The int and object parameters match the p1 and p2 parameters of SendMessage and
        /// BlockingSendMessage, which share this parameter shape.
        /// </summary>
        [global::Android.Runtime.Register("handleMessage", "(ILjava/lang/Object;)V", "GetHandleMessage_ILjava_lang_Object_Handler:Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponentInvoker, ExoPlayerBinding")]
        void HandleMessage(int p0, global::Java.Lang.Object p1);
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='ExoPlayer.Listener']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer$Listener", "", "Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker")]
    public interface IExoPlayerListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        [global::Android.Runtime.Register("onPlayWhenReadyCommitted", "()V", "GetOnPlayWhenReadyCommittedHandler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayWhenReadyCommitted();

        [global::Android.Runtime.Register("onPlayerError", "(Lcom/google/android/exoplayer/ExoPlaybackException;)V", "GetOnPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_Handler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayerError(global::Com.Google.Android.Exoplayer.ExoPlaybackException p0);

        /// <summary>
        /// "(ZI)V" puts the bool first and the int second, the reverse of SetRendererEnabled.
        /// </summary>
        [global::Android.Runtime.Register("onPlayerStateChanged", "(ZI)V", "GetOnPlayerStateChanged_ZIHandler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayerStateChanged(bool p0, int p1);
    }
}
