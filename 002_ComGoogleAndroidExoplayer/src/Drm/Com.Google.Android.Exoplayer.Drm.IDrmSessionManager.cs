/*
 * Connects the Java DRM session-manager contract to C#: read-only Error, MediaCrypto and State,
 * plus close, open and a string query. IDrmSessionManagerInvoker lets C# call a Java
 * implementation, validating the handle's type, keeping the object's class as a global reference
 * until Dispose, and caching each method ID on first use. The static n_ callbacks, reached through
 * the handler names in the Register attributes, let Java call a managed implementation.
 * RequiresSecureDecoderComponent is the only member that marshals a string, creating and freeing a
 * Java string around the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Drm
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.drm']/interface[@name='DrmSessionManager']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/drm/DrmSessionManager", "", "Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker")]
    public interface IDrmSessionManager : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        global::Java.Lang.Exception Error {
            // Error is returned as a Java.Lang.Exception value, not thrown.
            [global::Android.Runtime.Register("getError", "()Ljava/lang/Exception;", "GetGetErrorHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        global::Android.Media.MediaCrypto MediaCrypto {
            // The Java MediaCrypto comes back wrapped as Android.Media.MediaCrypto.
            [global::Android.Runtime.Register("getMediaCrypto", "()Landroid/media/MediaCrypto;", "GetGetMediaCryptoHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        int State {
            // A plain int from getState; this interface maps it to no enum.
            [global::Android.Runtime.Register("getState", "()I", "GetGetStateHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
            get;
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        void Close();

        /// <summary>
        /// (Lcom/google/android/exoplayer/drm/DrmInitData;)V: one DrmInitData object, nothing
        /// returned.
        /// </summary>
        [global::Android.Runtime.Register("open", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V", "GetOpen_Lcom_google_android_exoplayer_drm_DrmInitData_Handler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        void Open(global::Com.Google.Android.Exoplayer.Drm.DrmInitData p0);

        /// <summary>
        /// (Ljava/lang/String;)Z: the C# string is converted to a Java String for the call.
        /// </summary>
        [global::Android.Runtime.Register("requiresSecureDecoderComponent", "(Ljava/lang/String;)Z", "GetRequiresSecureDecoderComponent_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Drm.IDrmSessionManagerInvoker, ExoPlayerBinding")]
        bool RequiresSecureDecoderComponent(string p0);
    }

    /// <summary>
    /// Wraps Java DrmSessionManager objects with no managed class; DoNotGenerateAcw means no Java
    /// callable wrapper is produced.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/drm/DrmSessionManager", DoNotGenerateAcw=true)]
    internal class IDrmSessionManagerInvoker : global::Java.Lang.Object, IDrmSessionManager {
        /// <summary>
        /// Ties the invoker to the Java DrmSessionManager interface; java_class_ref reads its class
        /// reference for Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/drm/DrmSessionManager", typeof (IDrmSessionManagerInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Java DrmSessionManager raises InvalidCastException before the
            // base constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.drm.DrmSessionManager"));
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

        public IDrmSessionManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the object's class as a global reference for later method lookups and frees
            // the local one.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getError;
#pragma warning disable 0169
        static Delegate GetGetErrorHandler ()
        {
            if (cb_getError == null)
                cb_getError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetError);
            return cb_getError;
        }

        static IntPtr n_GetError (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed exception object becomes a local JNI reference returned to Java, not an
            // exception thrown across the boundary.
            return JNIEnv.ToLocalJniHandle (__this.Error);
        }
#pragma warning restore 0169

        IntPtr id_getError;
        public unsafe global::Java.Lang.Exception Error {
            get {
                if (id_getError == IntPtr.Zero)
                    id_getError = JNIEnv.GetMethodID (class_ref, "getError", "()Ljava/lang/Exception;");
                // The returned local reference is owned by the Java.Lang.Exception wrapper through
                // TransferLocalRef.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (JNIEnv.CallObjectMethod (Handle, id_getError), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getMediaCrypto;
#pragma warning disable 0169
        static Delegate GetGetMediaCryptoHandler ()
        {
            if (cb_getMediaCrypto == null)
                cb_getMediaCrypto = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaCrypto);
            return cb_getMediaCrypto;
        }

        static IntPtr n_GetMediaCrypto (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed MediaCrypto becomes a local JNI reference returned to Java.
            return JNIEnv.ToLocalJniHandle (__this.MediaCrypto);
        }
#pragma warning restore 0169

        IntPtr id_getMediaCrypto;
        public unsafe global::Android.Media.MediaCrypto MediaCrypto {
            get {
                if (id_getMediaCrypto == IntPtr.Zero)
                    id_getMediaCrypto = JNIEnv.GetMethodID (class_ref, "getMediaCrypto", "()Landroid/media/MediaCrypto;");
                // TransferLocalRef hands the local reference to the MediaCrypto wrapper, so no
                // DeleteLocalRef follows.
                return global::Java.Lang.Object.GetObject<global::Android.Media.MediaCrypto> (JNIEnv.CallObjectMethod (Handle, id_getMediaCrypto), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getState;
#pragma warning disable 0169
        static Delegate GetGetStateHandler ()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetState);
            return cb_getState;
        }

        /// <summary>
        /// Java-to-managed path for getState; the int passes through unchanged.
        /// </summary>
        static int n_GetState (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.State;
        }
#pragma warning restore 0169

        IntPtr id_getState;
        public unsafe int State {
            get {
                if (id_getState == IntPtr.Zero)
                    id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getState);
            }
        }

        static Delegate cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java-to-managed path for close; no arguments to convert.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        IntPtr id_close;
        public unsafe void Close ()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
            // close takes no arguments, so no JValue array is passed.
            JNIEnv.CallVoidMethod  (Handle, id_close);
        }

        static Delegate cb_open_Lcom_google_android_exoplayer_drm_DrmInitData_;
#pragma warning disable 0169
        static Delegate GetOpen_Lcom_google_android_exoplayer_drm_DrmInitData_Handler ()
        {
            if (cb_open_Lcom_google_android_exoplayer_drm_DrmInitData_ == null)
                cb_open_Lcom_google_android_exoplayer_drm_DrmInitData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Open_Lcom_google_android_exoplayer_drm_DrmInitData_);
            return cb_open_Lcom_google_android_exoplayer_drm_DrmInitData_;
        }

        /// <summary>
        /// Converts the DrmInitData handle without taking ownership, then calls the managed Open.
        /// </summary>
        static void n_Open_Lcom_google_android_exoplayer_drm_DrmInitData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.Drm.DrmInitData p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Drm.DrmInitData> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Open (p0);
        }
#pragma warning restore 0169

        IntPtr id_open_Lcom_google_android_exoplayer_drm_DrmInitData_;
        public unsafe void Open (global::Com.Google.Android.Exoplayer.Drm.DrmInitData p0)
        {
            if (id_open_Lcom_google_android_exoplayer_drm_DrmInitData_ == IntPtr.Zero)
                id_open_Lcom_google_android_exoplayer_drm_DrmInitData_ = JNIEnv.GetMethodID (class_ref, "open", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V");
            // One slot holding the DrmInitData's Java handle.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_open_Lcom_google_android_exoplayer_drm_DrmInitData_, __args);
        }

        static Delegate cb_requiresSecureDecoderComponent_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetRequiresSecureDecoderComponent_Ljava_lang_String_Handler ()
        {
            if (cb_requiresSecureDecoderComponent_Ljava_lang_String_ == null)
                cb_requiresSecureDecoderComponent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RequiresSecureDecoderComponent_Ljava_lang_String_);
            return cb_requiresSecureDecoderComponent_Ljava_lang_String_;
        }

        static bool n_RequiresSecureDecoderComponent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.Drm.IDrmSessionManager __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IDrmSessionManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a .NET string; DoNotTransfer leaves the Java
            // reference with the caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.RequiresSecureDecoderComponent (p0);
        }
#pragma warning restore 0169

        IntPtr id_requiresSecureDecoderComponent_Ljava_lang_String_;
        public unsafe bool RequiresSecureDecoderComponent (string p0)
        {
            if (id_requiresSecureDecoderComponent_Ljava_lang_String_ == IntPtr.Zero)
                id_requiresSecureDecoderComponent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "requiresSecureDecoderComponent", "(Ljava/lang/String;)Z");
            // NewString creates a local Java String from p0 for the duration of the call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // The result is stored first so the string reference can be freed before returning.
            bool __ret = JNIEnv.CallBooleanMethod (Handle, id_requiresSecureDecoderComponent_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            return __ret;
        }

    }
}
