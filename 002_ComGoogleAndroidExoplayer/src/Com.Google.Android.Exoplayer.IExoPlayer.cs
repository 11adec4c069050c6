/*
 * Connects three Java player contracts to C#: the player itself, the component that handles
 * messages, and the listener that receives player callbacks. Each has an interface whose Register
 * attributes map members to Java names and JNI signatures, and an internal invoker that wraps a
 * Java object handle so C# calls reach Java. Every invoker holds a global reference to the wrapped
 * object's class from its constructor until Dispose and resolves each method ID against it on
 * first use. In the other direction, static n_ callbacks, found through the Get…Handler names in
 * the attributes, turn raw JNI handles back into managed objects and call the managed
 * implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer
{
    /// <summary>
    /// Java player objects with no managed class are wrapped in IExoPlayerInvoker, named here.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer", "", "Com.Google.Android.Exoplayer.IExoPlayerInvoker")]
    public interface IExoPlayer : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        int BufferedPercentage {
            // Only a getter is registered: getBufferedPercentage with signature ()I, a Java int.
            [global::Android.Runtime.Register("getBufferedPercentage", "()I", "GetGetBufferedPercentageHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        long BufferedPosition {
            // BufferedPosition, CurrentPosition and Duration are all ()J getters, so each value
            // crosses as a 64-bit Java long with no unit conversion.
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

        bool IsPlayWhenReadyCommitted {
            // isPlayWhenReadyCommitted, ()Z; the Java boolean maps to a C# bool.
            [global::Android.Runtime.Register("isPlayWhenReadyCommitted", "()Z", "GetIsPlayWhenReadyCommittedHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        bool PlayWhenReady {
            // The only property in this interface with both accessors: the getter maps to
            // getPlayWhenReady ()Z and the setter to setPlayWhenReady (Z)V, each with its own
            // handler and cached method ID in the invoker.
            [global::Android.Runtime.Register("getPlayWhenReady", "()Z", "GetGetPlayWhenReadyHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
            [global::Android.Runtime.Register("setPlayWhenReady", "(Z)V", "GetSetPlayWhenReady_ZHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            set;
        }

        global::Android.OS.Looper PlaybackLooper {
            // The Java Looper comes back wrapped as Android.OS.Looper.
            [global::Android.Runtime.Register("getPlaybackLooper", "()Landroid/os/Looper;", "GetGetPlaybackLooperHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        int PlaybackState {
            // A plain int from getPlaybackState; this interface maps it to no enum.
            [global::Android.Runtime.Register("getPlaybackState", "()I", "GetGetPlaybackStateHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// The listener crosses as a Java object, so a managed IExoPlayerListener implementation is
        /// passed by its Java handle.
        /// </summary>
        [global::Android.Runtime.Register("addListener", "(Lcom/google/android/exoplayer/ExoPlayer$Listener;)V", "GetAddListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void AddListener(global::Com.Google.Android.Exoplayer.IExoPlayerListener p0);

        /// <summary>
        /// blockingSendMessage and sendMessage share the signature (ExoPlayerComponent, int,
        /// Object)V; only the Java method name differs.
        /// </summary>
        [global::Android.Runtime.Register("blockingSendMessage", "(Lcom/google/android/exoplayer/ExoPlayer$ExoPlayerComponent;ILjava/lang/Object;)V", "GetBlockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_Handler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void BlockingSendMessage(global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0, int p1, global::Java.Lang.Object p2);

        /// <summary>
        /// (I)Z: an int in, a boolean out; GetRendererHasMedia has the same shape.
        /// </summary>
        [global::Android.Runtime.Register("getRendererEnabled", "(I)Z", "GetGetRendererEnabled_IHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        bool GetRendererEnabled(int p0);

        [global::Android.Runtime.Register("getRendererHasMedia", "(I)Z", "GetGetRendererHasMedia_IHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        bool GetRendererHasMedia(int p0);

        /// <summary>
        /// params lets callers list renderers inline; the JNI signature takes a single
        /// TrackRenderer array.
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
        /// (IZ)V: an int first, then a boolean.
        /// </summary>
        [global::Android.Runtime.Register("setRendererEnabled", "(IZ)V", "GetSetRendererEnabled_IZHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void SetRendererEnabled(int p0, bool p1);

        [global::Android.Runtime.Register("stop", "()V", "GetStopHandler:Com.Google.Android.Exoplayer.IExoPlayerInvoker, ExoPlayerBinding")]
        void Stop();
    }

    /// <summary>
    /// DoNotGenerateAcw: no Java callable wrapper is produced; the invoker only wraps Java player
    /// objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/ExoPlayer", DoNotGenerateAcw=true)]
    internal class IExoPlayerInvoker : global::Java.Lang.Object, IExoPlayer {
        /// <summary>
        /// Ties the invoker to the Java ExoPlayer interface; java_class_ref reads that interface's
        /// class reference from it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/ExoPlayer", typeof (IExoPlayerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The wrapped object's concrete class as a global reference; every GetMethodID in this
        /// invoker uses it, so all method IDs belong to that class.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Called from the base-constructor argument, so the type check happens before Handle is
        /// set; an object that is not a Java ExoPlayer raises InvalidCastException naming its real
        /// class.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.ExoPlayer"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the global class reference only if one is held and then zeroes it, making a
            // second Dispose harmless for this field.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// The body needs Handle, which the base constructor has already set from the validated
        /// handle, to fetch the object's class.
        /// </summary>
        public IExoPlayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass gives a local reference valid only in this frame; NewGlobalRef keeps
            // a copy usable later, and the local is freed immediately.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Each Java-callable member uses the same three parts: a static cached delegate, a
        /// Get…Handler that creates it on first request, and a static n_ method that does the work.
        /// </summary>
        static Delegate cb_getBufferedPercentage;
#pragma warning disable 0169
        /// <summary>
        /// Reached by the name in the BufferedPercentage attribute; the null check makes the
        /// delegate a one-time creation shared by all instances.
        /// </summary>
        static Delegate GetGetBufferedPercentageHandler ()
        {
            if (cb_getBufferedPercentage == null)
                cb_getBufferedPercentage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferedPercentage);
            return cb_getBufferedPercentage;
        }

        /// <summary>
        /// Java calls this with its env pointer and the Java object; the managed peer for
        /// native__this is found without taking ownership of that reference, and the int result
        /// goes back as a JNI int.
        /// </summary>
        static int n_GetBufferedPercentage (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BufferedPercentage;
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first read; GetMethodID then runs once per invoker instance, not per
        /// call.
        /// </summary>
        IntPtr id_getBufferedPercentage;
        public unsafe int BufferedPercentage {
            get {
                if (id_getBufferedPercentage == IntPtr.Zero)
                    id_getBufferedPercentage = JNIEnv.GetMethodID (class_ref, "getBufferedPercentage", "()I");
                // getBufferedPercentage takes no arguments, so no JValue array is passed.
                return JNIEnv.CallIntMethod (Handle, id_getBufferedPercentage);
            }
        }

        static Delegate cb_getBufferedPosition;
#pragma warning disable 0169
        static Delegate GetGetBufferedPositionHandler ()
        {
            if (cb_getBufferedPosition == null)
                cb_getBufferedPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBufferedPosition);
            return cb_getBufferedPosition;
        }

        static long n_GetBufferedPosition (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BufferedPosition;
        }
#pragma warning restore 0169

        IntPtr id_getBufferedPosition;
        public unsafe long BufferedPosition {
            get {
                if (id_getBufferedPosition == IntPtr.Zero)
                    id_getBufferedPosition = JNIEnv.GetMethodID (class_ref, "getBufferedPosition", "()J");
                // Long results come back through CallLongMethod unchanged; the CurrentPosition and
                // Duration getters below differ only in the Java method name and the cached ID.
                return JNIEnv.CallLongMethod (Handle, id_getBufferedPosition);
            }
        }

        static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
        static Delegate GetGetCurrentPositionHandler ()
        {
            if (cb_getCurrentPosition == null)
                cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentPosition);
            return cb_getCurrentPosition;
        }

        static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads CurrentPosition from the managed implementation; the long returns to Java as a
            // JNI long.
            return __this.CurrentPosition;
        }
#pragma warning restore 0169

        IntPtr id_getCurrentPosition;
        public unsafe long CurrentPosition {
            get {
                if (id_getCurrentPosition == IntPtr.Zero)
                    id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getCurrentPosition);
            }
        }

        static Delegate cb_getDuration;
#pragma warning disable 0169
        static Delegate GetGetDurationHandler ()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
            return cb_getDuration;
        }

        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same path as CurrentPosition, reading Duration instead.
            return __this.Duration;
        }
#pragma warning restore 0169

        IntPtr id_getDuration;
        public unsafe long Duration {
            get {
                if (id_getDuration == IntPtr.Zero)
                    id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getDuration);
            }
        }

        static Delegate cb_isPlayWhenReadyCommitted;
#pragma warning disable 0169
        static Delegate GetIsPlayWhenReadyCommittedHandler ()
        {
            if (cb_isPlayWhenReadyCommitted == null)
                cb_isPlayWhenReadyCommitted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlayWhenReadyCommitted);
            return cb_isPlayWhenReadyCommitted;
        }

        /// <summary>
        /// Java-to-managed path for isPlayWhenReadyCommitted; the C# bool returns to Java as a JNI
        /// boolean.
        /// </summary>
        static bool n_IsPlayWhenReadyCommitted (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPlayWhenReadyCommitted;
        }
#pragma warning restore 0169

        IntPtr id_isPlayWhenReadyCommitted;
        public unsafe bool IsPlayWhenReadyCommitted {
            get {
                if (id_isPlayWhenReadyCommitted == IntPtr.Zero)
                    id_isPlayWhenReadyCommitted = JNIEnv.GetMethodID (class_ref, "isPlayWhenReadyCommitted", "()Z");
                // CallBooleanMethod with no arguments, matching ()Z.
                return JNIEnv.CallBooleanMethod (Handle, id_isPlayWhenReadyCommitted);
            }
        }

        static Delegate cb_getPlayWhenReady;
#pragma warning disable 0169
        static Delegate GetGetPlayWhenReadyHandler ()
        {
            if (cb_getPlayWhenReady == null)
                cb_getPlayWhenReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPlayWhenReady);
            return cb_getPlayWhenReady;
        }

        /// <summary>
        /// Getter side of PlayWhenReady for managed implementations; the setter has its own
        /// callback below.
        /// </summary>
        static bool n_GetPlayWhenReady (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PlayWhenReady;
        }
#pragma warning restore 0169

        /// <summary>
        /// A separate delegate because setPlayWhenReady is a distinct Java method from
        /// getPlayWhenReady.
        /// </summary>
        static Delegate cb_setPlayWhenReady_Z;
#pragma warning disable 0169
        static Delegate GetSetPlayWhenReady_ZHandler ()
        {
            if (cb_setPlayWhenReady_Z == null)
                cb_setPlayWhenReady_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPlayWhenReady_Z);
            return cb_setPlayWhenReady_Z;
        }

        /// <summary>
        /// Setter entry point: Java's boolean arrives already unmarshalled as value and is assigned
        /// to the managed property, which runs the implementation's setter.
        /// </summary>
        static void n_SetPlayWhenReady_Z (IntPtr jnienv, IntPtr native__this, bool value)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.PlayWhenReady = value;
        }
#pragma warning restore 0169

        /// <summary>
        /// Getter and setter keep separate method IDs because they resolve to two different Java
        /// methods.
        /// </summary>
        IntPtr id_getPlayWhenReady;
        IntPtr id_setPlayWhenReady_Z;
        public unsafe bool PlayWhenReady {
            get {
                if (id_getPlayWhenReady == IntPtr.Zero)
                    id_getPlayWhenReady = JNIEnv.GetMethodID (class_ref, "getPlayWhenReady", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_getPlayWhenReady);
            }
            set {
                if (id_setPlayWhenReady_Z == IntPtr.Zero)
                    id_setPlayWhenReady_Z = JNIEnv.GetMethodID (class_ref, "setPlayWhenReady", "(Z)V");
                // One JValue slot holding the boolean; setPlayWhenReady returns nothing, hence
                // CallVoidMethod.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (value);
                JNIEnv.CallVoidMethod  (Handle, id_setPlayWhenReady_Z, __args);
            }
        }

        static Delegate cb_getPlaybackLooper;
#pragma warning disable 0169
        static Delegate GetGetPlaybackLooperHandler ()
        {
            if (cb_getPlaybackLooper == null)
                cb_getPlaybackLooper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlaybackLooper);
            return cb_getPlaybackLooper;
        }

        static IntPtr n_GetPlaybackLooper (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed Looper becomes a local JNI reference returned to Java.
            return JNIEnv.ToLocalJniHandle (__this.PlaybackLooper);
        }
#pragma warning restore 0169

        IntPtr id_getPlaybackLooper;
        public unsafe global::Android.OS.Looper PlaybackLooper {
            get {
                if (id_getPlaybackLooper == IntPtr.Zero)
                    id_getPlaybackLooper = JNIEnv.GetMethodID (class_ref, "getPlaybackLooper", "()Landroid/os/Looper;");
                // The returned local reference is handed to the Looper wrapper through
                // TransferLocalRef, so no DeleteLocalRef follows.
                return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (JNIEnv.CallObjectMethod (Handle, id_getPlaybackLooper), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getPlaybackState;
#pragma warning disable 0169
        static Delegate GetGetPlaybackStateHandler ()
        {
            if (cb_getPlaybackState == null)
                cb_getPlaybackState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlaybackState);
            return cb_getPlaybackState;
        }

        /// <summary>
        /// Java-to-managed path for getPlaybackState; the int passes through unchanged.
        /// </summary>
        static int n_GetPlaybackState (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PlaybackState;
        }
#pragma warning restore 0169

        IntPtr id_getPlaybackState;
        public unsafe int PlaybackState {
            get {
                if (id_getPlaybackState == IntPtr.Zero)
                    id_getPlaybackState = JNIEnv.GetMethodID (class_ref, "getPlaybackState", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getPlaybackState);
            }
        }

        static Delegate cb_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
#pragma warning disable 0169
        static Delegate GetAddListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_Handler ()
        {
            if (cb_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ == null)
                cb_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_);
            return cb_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
        }

        /// <summary>
        /// Java hands over the listener as a raw handle; it is converted to a managed
        /// IExoPlayerListener before AddListener runs.
        /// </summary>
        static void n_AddListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // For a Java listener with no managed class, the IExoPlayerListener attribute names
            // IExoPlayerListenerInvoker as the wrapper type; DoNotTransfer leaves the reference
            // with Java.
            global::Com.Google.Android.Exoplayer.IExoPlayerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.IExoPlayerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddListener (p0);
        }
#pragma warning restore 0169

        IntPtr id_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
        public unsafe void AddListener (global::Com.Google.Android.Exoplayer.IExoPlayerListener p0)
        {
            if (id_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ == IntPtr.Zero)
                id_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/google/android/exoplayer/ExoPlayer$Listener;)V");
            JValue* __args = stackalloc JValue [1];
            // JValue takes p0's Java handle, so Java receives the same object the managed side
            // holds, not a copy.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_, __args);
        }

        static Delegate cb_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetBlockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_Handler ()
        {
            if (cb_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ == null)
                cb_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_BlockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_);
            return cb_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
        }

        /// <summary>
        /// Converts the component and the payload from handles; the int p1 needs no conversion.
        /// </summary>
        static void n_BlockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The payload is typed only as Java.Lang.Object; code that needs a narrower type has
            // to cast or convert it.
            global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.BlockingSendMessage (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
        public unsafe void BlockingSendMessage (global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0, int p1, global::Java.Lang.Object p2)
        {
            if (id_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ == IntPtr.Zero)
                id_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "blockingSendMessage", "(Lcom/google/android/exoplayer/ExoPlayer$ExoPlayerComponent;ILjava/lang/Object;)V");
            // Three slots in signature order: component handle, int, object handle; for example
            // BlockingSendMessage(c, 7, x) fills [c, 7, x].
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod  (Handle, id_blockingSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_, __args);
        }

        static Delegate cb_getRendererEnabled_I;
#pragma warning disable 0169
        static Delegate GetGetRendererEnabled_IHandler ()
        {
            if (cb_getRendererEnabled_I == null)
                cb_getRendererEnabled_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_GetRendererEnabled_I);
            return cb_getRendererEnabled_I;
        }

        /// <summary>
        /// The int argument arrives unmarshalled; the bool from the managed implementation returns
        /// to Java as a JNI boolean.
        /// </summary>
        static bool n_GetRendererEnabled_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetRendererEnabled (p0);
        }
#pragma warning restore 0169

        IntPtr id_getRendererEnabled_I;
        public unsafe bool GetRendererEnabled (int p0)
        {
            if (id_getRendererEnabled_I == IntPtr.Zero)
                id_getRendererEnabled_I = JNIEnv.GetMethodID (class_ref, "getRendererEnabled", "(I)Z");
            // One slot for the int; the boolean result comes straight from CallBooleanMethod.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallBooleanMethod (Handle, id_getRendererEnabled_I, __args);
        }

        static Delegate cb_getRendererHasMedia_I;
#pragma warning disable 0169
        static Delegate GetGetRendererHasMedia_IHandler ()
        {
            if (cb_getRendererHasMedia_I == null)
                cb_getRendererHasMedia_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_GetRendererHasMedia_I);
            return cb_getRendererHasMedia_I;
        }

        /// <summary>
        /// Same path as GetRendererEnabled, calling GetRendererHasMedia instead.
        /// </summary>
        static bool n_GetRendererHasMedia_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetRendererHasMedia (p0);
        }
#pragma warning restore 0169

        IntPtr id_getRendererHasMedia_I;
        public unsafe bool GetRendererHasMedia (int p0)
        {
            if (id_getRendererHasMedia_I == IntPtr.Zero)
                id_getRendererHasMedia_I = JNIEnv.GetMethodID (class_ref, "getRendererHasMedia", "(I)Z");
            // Same single-int argument as GetRendererEnabled; only the Java method and cached ID
            // differ.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallBooleanMethod (Handle, id_getRendererHasMedia_I, __args);
        }

        static Delegate cb_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_;
#pragma warning disable 0169
        static Delegate GetPrepare_arrayLcom_google_android_exoplayer_TrackRenderer_Handler ()
        {
            if (cb_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_ == null)
                cb_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Prepare_arrayLcom_google_android_exoplayer_TrackRenderer_);
            return cb_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_;
        }

        /// <summary>
        /// Java-to-managed path for prepare: the Java array is copied into a new managed
        /// TrackRenderer[] before the call and copied back after it.
        /// </summary>
        static void n_Prepare_arrayLcom_google_android_exoplayer_TrackRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the elements, so the managed array and the Java array are separate
            // until the copy-back.
            global::Com.Google.Android.Exoplayer.TrackRenderer[] p0 = (global::Com.Google.Android.Exoplayer.TrackRenderer[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Google.Android.Exoplayer.TrackRenderer));
            __this.Prepare (p0);
            // Writes the managed elements back into the Java array so the Java caller sees any
            // slot the implementation replaced; skipped when p0 is null.
            if (p0 != null)
                JNIEnv.CopyArray (p0, native_p0);
        }
#pragma warning restore 0169

        IntPtr id_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_;
        /// <summary>
        /// This implementation lacks the params modifier, but calls made through IExoPlayer still
        /// allow the params form.
        /// </summary>
        public unsafe void Prepare (global::Com.Google.Android.Exoplayer.TrackRenderer[] p0)
        {
            if (id_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_ == IntPtr.Zero)
                id_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_ = JNIEnv.GetMethodID (class_ref, "prepare", "([Lcom/google/android/exoplayer/TrackRenderer;)V");
            // NewArray builds a new Java array from p0's elements; Java never touches the managed
            // array itself.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod  (Handle, id_prepare_arrayLcom_google_android_exoplayer_TrackRenderer_, __args);
            // Copies elements back from the Java array into p0 and then frees the local array
            // reference; when p0 is null neither step runs.
            if (p0 != null) {
                JNIEnv.CopyArray (native_p0, p0);
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        static Delegate cb_release;
#pragma warning disable 0169
        static Delegate GetReleaseHandler ()
        {
            if (cb_release == null)
                cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
            return cb_release;
        }

        /// <summary>
        /// Java-to-managed path for release; no arguments to convert.
        /// </summary>
        static void n_Release (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Release ();
        }
#pragma warning restore 0169

        IntPtr id_release;
        public unsafe void Release ()
        {
            if (id_release == IntPtr.Zero)
                id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_release);
        }

        static Delegate cb_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
#pragma warning disable 0169
        static Delegate GetRemoveListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_Handler ()
        {
            if (cb_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ == null)
                cb_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_);
            return cb_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
        }

        /// <summary>
        /// Same conversion as AddListener, applied to removeListener.
        /// </summary>
        static void n_RemoveListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.IExoPlayerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.IExoPlayerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.RemoveListener (p0);
        }
#pragma warning restore 0169

        IntPtr id_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_;
        public unsafe void RemoveListener (global::Com.Google.Android.Exoplayer.IExoPlayerListener p0)
        {
            if (id_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ == IntPtr.Zero)
                id_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/google/android/exoplayer/ExoPlayer$Listener;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The listener is sent by its Java handle, just as in AddListener.
            JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_google_android_exoplayer_ExoPlayer_Listener_, __args);
        }

        static Delegate cb_seekTo_J;
#pragma warning disable 0169
        static Delegate GetSeekTo_JHandler ()
        {
            if (cb_seekTo_J == null)
                cb_seekTo_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SeekTo_J);
            return cb_seekTo_J;
        }

        /// <summary>
        /// Java's long arrives as p0 and is passed through unchanged.
        /// </summary>
        static void n_SeekTo_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SeekTo (p0);
        }
#pragma warning restore 0169

        IntPtr id_seekTo_J;
        public unsafe void SeekTo (long p0)
        {
            if (id_seekTo_J == IntPtr.Zero)
                id_seekTo_J = JNIEnv.GetMethodID (class_ref, "seekTo", "(J)V");
            // One slot holding the long, matching (J)V.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_seekTo_J, __args);
        }

        static Delegate cb_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetSendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_Handler ()
        {
            if (cb_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ == null)
                cb_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_);
            return cb_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
        }

        /// <summary>
        /// Same conversions as BlockingSendMessage; only the managed method called differs.
        /// </summary>
        static void n_SendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.SendMessage (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_;
        public unsafe void SendMessage (global::Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent p0, int p1, global::Java.Lang.Object p2)
        {
            if (id_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ == IntPtr.Zero)
                id_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "sendMessage", "(Lcom/google/android/exoplayer/ExoPlayer$ExoPlayerComponent;ILjava/lang/Object;)V");
            // Same slot layout as BlockingSendMessage: component, int, payload.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod  (Handle, id_sendMessage_Lcom_google_android_exoplayer_ExoPlayer_ExoPlayerComponent_ILjava_lang_Object_, __args);
        }

        static Delegate cb_setRendererEnabled_IZ;
#pragma warning disable 0169
        static Delegate GetSetRendererEnabled_IZHandler ()
        {
            if (cb_setRendererEnabled_IZ == null)
                cb_setRendererEnabled_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, bool>) n_SetRendererEnabled_IZ);
            return cb_setRendererEnabled_IZ;
        }

        /// <summary>
        /// Java's int and boolean arrive already unmarshalled as p0 and p1; only the target object
        /// needs a lookup.
        /// </summary>
        static void n_SetRendererEnabled_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetRendererEnabled (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_setRendererEnabled_IZ;
        public unsafe void SetRendererEnabled (int p0, bool p1)
        {
            if (id_setRendererEnabled_IZ == IntPtr.Zero)
                id_setRendererEnabled_IZ = JNIEnv.GetMethodID (class_ref, "setRendererEnabled", "(IZ)V");
            // Two slots, the int first and the boolean second, matching (IZ)V.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_setRendererEnabled_IZ, __args);
        }

        static Delegate cb_stop;
#pragma warning disable 0169
        static Delegate GetStopHandler ()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
            return cb_stop;
        }

        /// <summary>
        /// Java-to-managed path for stop; no arguments to convert.
        /// </summary>
        static void n_Stop (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Stop ();
        }
#pragma warning restore 0169

        IntPtr id_stop;
        public unsafe void Stop ()
        {
            if (id_stop == IntPtr.Zero)
                id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_stop);
        }

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='ExoPlayer.ExoPlayerComponent']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer$ExoPlayerComponent", "", "Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponentInvoker")]
    public interface IExoPlayerExoPlayerComponent : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The component contract has a single method, handleMessage with signature
        /// (ILjava/lang/Object;)V: an int and any Java object, nothing returned.
        /// </summary>
        [global::Android.Runtime.Register("handleMessage", "(ILjava/lang/Object;)V", "GetHandleMessage_ILjava_lang_Object_Handler:Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponentInvoker, ExoPlayerBinding")]
        void HandleMessage(int p0, global::Java.Lang.Object p1);
    }

    /// <summary>
    /// Wraps Java ExoPlayerComponent objects; same structure as IExoPlayerInvoker with one method.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/ExoPlayer$ExoPlayerComponent", DoNotGenerateAcw=true)]
    internal class IExoPlayerExoPlayerComponentInvoker : global::Java.Lang.Object, IExoPlayerExoPlayerComponent {
        /// <summary>
        /// The JNI name uses $ for the nested Java type ExoPlayer$ExoPlayerComponent.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/ExoPlayer$ExoPlayerComponent", typeof (IExoPlayerExoPlayerComponentInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // The error message spells the nested type with a dot, while JNI lookups use the $
            // form.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.ExoPlayer.ExoPlayerComponent"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validates the handle before the base constructor stores it, then keeps the object's
        /// class as a global reference.
        /// </summary>
        public IExoPlayerExoPlayerComponentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_handleMessage_ILjava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetHandleMessage_ILjava_lang_Object_Handler ()
        {
            if (cb_handleMessage_ILjava_lang_Object_ == null)
                cb_handleMessage_ILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_HandleMessage_ILjava_lang_Object_);
            return cb_handleMessage_ILjava_lang_Object_;
        }

        /// <summary>
        /// Only the object argument needs converting; the int p0 arrives as is.
        /// </summary>
        static void n_HandleMessage_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
        {
            Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayerExoPlayerComponent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.HandleMessage (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_handleMessage_ILjava_lang_Object_;
        public unsafe void HandleMessage (int p0, global::Java.Lang.Object p1)
        {
            if (id_handleMessage_ILjava_lang_Object_ == IntPtr.Zero)
                id_handleMessage_ILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "handleMessage", "(ILjava/lang/Object;)V");
            // Two slots: the int at 0 and the object handle at 1.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_handleMessage_ILjava_lang_Object_, __args);
        }

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='ExoPlayer.Listener']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/ExoPlayer$Listener", "", "Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker")]
    public interface IExoPlayerListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {

        /// <summary>
        /// onPlayWhenReadyCommitted takes and returns nothing, ()V.
        /// </summary>
        [global::Android.Runtime.Register("onPlayWhenReadyCommitted", "()V", "GetOnPlayWhenReadyCommittedHandler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayWhenReadyCommitted();

        /// <summary>
        /// The error argument arrives as the ExoPlaybackException wrapper from this binding.
        /// </summary>
        [global::Android.Runtime.Register("onPlayerError", "(Lcom/google/android/exoplayer/ExoPlaybackException;)V", "GetOnPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_Handler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayerError(global::Com.Google.Android.Exoplayer.ExoPlaybackException p0);

        /// <summary>
        /// (ZI)V: the boolean comes first, then the int, as p0 and p1.
        /// </summary>
        [global::Android.Runtime.Register("onPlayerStateChanged", "(ZI)V", "GetOnPlayerStateChanged_ZIHandler:Com.Google.Android.Exoplayer.IExoPlayerListenerInvoker, ExoPlayerBinding")]
        void OnPlayerStateChanged(bool p0, int p1);
    }

    /// <summary>
    /// Wraps Java listener objects with no managed class, so C# can call their callbacks directly.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/ExoPlayer$Listener", DoNotGenerateAcw=true)]
    internal class IExoPlayerListenerInvoker : global::Java.Lang.Object, IExoPlayerListener {
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/ExoPlayer$Listener", typeof (IExoPlayerListenerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle whose object is not a Java ExoPlayer.Listener raises InvalidCastException
            // before the base constructor runs.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.ExoPlayer.Listener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the class reference once and zeroes it before base disposal.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Keeps the listener object's concrete class as a global reference for later method
        /// lookups.
        /// </summary>
        public IExoPlayerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_onPlayWhenReadyCommitted;
#pragma warning disable 0169
        static Delegate GetOnPlayWhenReadyCommittedHandler ()
        {
            if (cb_onPlayWhenReadyCommitted == null)
                cb_onPlayWhenReadyCommitted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPlayWhenReadyCommitted);
            return cb_onPlayWhenReadyCommitted;
        }

        /// <summary>
        /// Java-to-managed path for onPlayWhenReadyCommitted; nothing to convert except the target
        /// object.
        /// </summary>
        static void n_OnPlayWhenReadyCommitted (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IExoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnPlayWhenReadyCommitted ();
        }
#pragma warning restore 0169

        IntPtr id_onPlayWhenReadyCommitted;
        public unsafe void OnPlayWhenReadyCommitted ()
        {
            if (id_onPlayWhenReadyCommitted == IntPtr.Zero)
                id_onPlayWhenReadyCommitted = JNIEnv.GetMethodID (class_ref, "onPlayWhenReadyCommitted", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onPlayWhenReadyCommitted);
        }

        static Delegate cb_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_;
#pragma warning disable 0169
        static Delegate GetOnPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_Handler ()
        {
            if (cb_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_ == null)
                cb_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_);
            return cb_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_;
        }

        /// <summary>
        /// Converts the exception handle into its ExoPlaybackException wrapper without taking
        /// ownership, then calls OnPlayerError.
        /// </summary>
        static void n_OnPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.IExoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.ExoPlaybackException p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.ExoPlaybackException> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnPlayerError (p0);
        }
#pragma warning restore 0169

        IntPtr id_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_;
        public unsafe void OnPlayerError (global::Com.Google.Android.Exoplayer.ExoPlaybackException p0)
        {
            if (id_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_ == IntPtr.Zero)
                id_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_ = JNIEnv.GetMethodID (class_ref, "onPlayerError", "(Lcom/google/android/exoplayer/ExoPlaybackException;)V");
            JValue* __args = stackalloc JValue [1];
            // JValue carries the exception's Java handle, so Java receives the original exception
            // object.
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_onPlayerError_Lcom_google_android_exoplayer_ExoPlaybackException_, __args);
        }

        static Delegate cb_onPlayerStateChanged_ZI;
#pragma warning disable 0169
        static Delegate GetOnPlayerStateChanged_ZIHandler ()
        {
            if (cb_onPlayerStateChanged_ZI == null)
                cb_onPlayerStateChanged_ZI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool, int>) n_OnPlayerStateChanged_ZI);
            return cb_onPlayerStateChanged_ZI;
        }

        /// <summary>
        /// Both primitive arguments arrive unmarshalled; only native__this needs a lookup.
        /// </summary>
        static void n_OnPlayerStateChanged_ZI (IntPtr jnienv, IntPtr native__this, bool p0, int p1)
        {
            Com.Google.Android.Exoplayer.IExoPlayerListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IExoPlayerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnPlayerStateChanged (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_onPlayerStateChanged_ZI;
        public unsafe void OnPlayerStateChanged (bool p0, int p1)
        {
            if (id_onPlayerStateChanged_ZI == IntPtr.Zero)
                id_onPlayerStateChanged_ZI = JNIEnv.GetMethodID (class_ref, "onPlayerStateChanged", "(ZI)V");
            // Slot order follows (ZI)V: boolean at 0, int at 1; swapping them would hand Java the
            // wrong JNI types.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_onPlayerStateChanged_ZI, __args);
        }

    }
}
