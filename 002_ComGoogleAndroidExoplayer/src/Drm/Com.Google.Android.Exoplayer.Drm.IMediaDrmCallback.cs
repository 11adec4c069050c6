/*
 * Connects the Java MediaDrm callback contract to C#: two methods that each take a Java UUID and a
 * MediaDrm request and return a byte array. IMediaDrmCallbackInvoker calls a Java implementation
 * and copies the returned Java byte array into a managed byte[]; the static n_ callbacks let Java
 * call a managed implementation and turn its byte[] into a new Java array. The method IDs and
 * delegates are cached on first use, as elsewhere in this binding.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Drm
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.drm']/interface[@name='MediaDrmCallback']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/drm/MediaDrmCallback", "", "Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker")]
    public interface IMediaDrmCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// The signature decodes as UUID and MediaDrm$KeyRequest in, byte[] ([B) out.
        /// </summary>
        [global::Android.Runtime.Register("executeKeyRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$KeyRequest;)[B", "GetExecuteKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_Handler:Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker, ExoPlayerBinding")]
        byte[] ExecuteKeyRequest(global::Java.Util.UUID p0, global::Android.Media.MediaDrm.KeyRequest p1);

        /// <summary>
        /// Same shape as ExecuteKeyRequest with MediaDrm$ProvisionRequest as the second argument.
        /// </summary>
        [global::Android.Runtime.Register("executeProvisionRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$ProvisionRequest;)[B", "GetExecuteProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_Handler:Com.Google.Android.Exoplayer.Drm.IMediaDrmCallbackInvoker, ExoPlayerBinding")]
        byte[] ExecuteProvisionRequest(global::Java.Util.UUID p0, global::Android.Media.MediaDrm.ProvisionRequest p1);
    }

    /// <summary>
    /// Wraps Java MediaDrmCallback objects with no managed class; DoNotGenerateAcw means no Java
    /// callable wrapper is produced.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/drm/MediaDrmCallback", DoNotGenerateAcw=true)]
    internal class IMediaDrmCallbackInvoker : global::Java.Lang.Object, IMediaDrmCallback {
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/drm/MediaDrmCallback", typeof (IMediaDrmCallbackInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Java MediaDrmCallback raises InvalidCastException before the
            // base constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.drm.MediaDrmCallback"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the class reference once and zeroes it, so repeated disposal does not delete
            // it twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IMediaDrmCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the object's class as a global reference for the two method lookups.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_;
#pragma warning disable 0169
        static Delegate GetExecuteKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_Handler ()
        {
            if (cb_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_ == null)
                cb_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ExecuteKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_);
            return cb_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_;
        }

        /// <summary>
        /// Both arguments are looked up as wrappers without taking ownership of their references.
        /// </summary>
        static IntPtr n_ExecuteKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Com.Google.Android.Exoplayer.Drm.IMediaDrmCallback __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IMediaDrmCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Media.MediaDrm.KeyRequest p1 = global::Java.Lang.Object.GetObject<global::Android.Media.MediaDrm.KeyRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
            // NewArray copies the managed byte[] into a new Java byte array returned as a local
            // reference.
            return JNIEnv.NewArray (__this.ExecuteKeyRequest (p0, p1));
        }
#pragma warning restore 0169

        IntPtr id_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_;
        public unsafe byte[] ExecuteKeyRequest (global::Java.Util.UUID p0, global::Android.Media.MediaDrm.KeyRequest p1)
        {
            if (id_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_ == IntPtr.Zero)
                id_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_ = JNIEnv.GetMethodID (class_ref, "executeKeyRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$KeyRequest;)[B");
            // Two slots: the UUID handle then the request handle.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // GetArray copies the returned Java byte array into a new managed byte[];
            // TransferLocalRef means the local reference is released as part of that conversion.
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_executeKeyRequest_Ljava_util_UUID_Landroid_media_MediaDrm_KeyRequest_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate cb_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_;
#pragma warning disable 0169
        static Delegate GetExecuteProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_Handler ()
        {
            if (cb_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_ == null)
                cb_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ExecuteProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_);
            return cb_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_;
        }

        /// <summary>
        /// Same conversions as the key-request callback, with a ProvisionRequest wrapper for p1.
        /// </summary>
        static IntPtr n_ExecuteProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Com.Google.Android.Exoplayer.Drm.IMediaDrmCallback __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Drm.IMediaDrmCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Android.Media.MediaDrm.ProvisionRequest p1 = global::Java.Lang.Object.GetObject<global::Android.Media.MediaDrm.ProvisionRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
            // The managed bytes are copied into a new Java array for the return value.
            return JNIEnv.NewArray (__this.ExecuteProvisionRequest (p0, p1));
        }
#pragma warning restore 0169

        IntPtr id_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_;
        public unsafe byte[] ExecuteProvisionRequest (global::Java.Util.UUID p0, global::Android.Media.MediaDrm.ProvisionRequest p1)
        {
            if (id_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_ == IntPtr.Zero)
                id_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_ = JNIEnv.GetMethodID (class_ref, "executeProvisionRequest", "(Ljava/util/UUID;Landroid/media/MediaDrm$ProvisionRequest;)[B");
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // Same conversion as ExecuteKeyRequest: the Java byte array becomes a managed copy and
            // its local reference is released.
            return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_executeProvisionRequest_Ljava_util_UUID_Landroid_media_MediaDrm_ProvisionRequest_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

    }
}
