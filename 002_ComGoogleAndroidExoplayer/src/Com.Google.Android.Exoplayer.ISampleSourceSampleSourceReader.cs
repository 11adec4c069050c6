/*
 * Connects the Java sample-source reader contract to C#: two read-only values (buffered position
 * and track count) and nine methods covering prepare, per-track enable and disable, buffering,
 * reading data, seeking, error checks and release. ISampleSourceSampleSourceReaderInvoker lets C#
 * call a Java reader, validating the handle, keeping the object's class as a global reference
 * until Dispose, and caching each method ID on first use. The static n_ callbacks, reached through
 * the handler names in the Register attributes, let Java call a managed reader after turning
 * handles into managed objects. Several methods take an int as their first argument and pass it
 * through unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='SampleSource.SampleSourceReader']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/SampleSource$SampleSourceReader", "", "Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker")]
    public interface ISampleSourceSampleSourceReader : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        long BufferedPositionUs {
            // ()J getter only; the value is a 64-bit Java long.
            [global::Android.Runtime.Register("getBufferedPositionUs", "()J", "GetGetBufferedPositionUsHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
            get;
        }

        int TrackCount {
            [global::Android.Runtime.Register("getTrackCount", "()I", "GetGetTrackCountHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// (IJ)Z: an int and a long in, a boolean out.
        /// </summary>
        [global::Android.Runtime.Register("continueBuffering", "(IJ)Z", "GetContinueBuffering_IJHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        bool ContinueBuffering(int p0, long p1);

        /// <summary>
        /// (I)V: a single int, nothing returned.
        /// </summary>
        [global::Android.Runtime.Register("disable", "(I)V", "GetDisable_IHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Disable(int p0);

        /// <summary>
        /// (IJ)V: the same int-then-long order as ContinueBuffering, with no result.
        /// </summary>
        [global::Android.Runtime.Register("enable", "(IJ)V", "GetEnable_IJHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Enable(int p0, long p1);

        /// <summary>
        /// (I)Lcom/google/android/exoplayer/TrackInfo;: an int in, a TrackInfo object out.
        /// </summary>
        [global::Android.Runtime.Register("getTrackInfo", "(I)Lcom/google/android/exoplayer/TrackInfo;", "GetGetTrackInfo_IHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.TrackInfo GetTrackInfo(int p0);

        [global::Android.Runtime.Register("maybeThrowError", "()V", "GetMaybeThrowErrorHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void MaybeThrowError();

        /// <summary>
        /// (J)Z: a long in, a boolean out.
        /// </summary>
        [global::Android.Runtime.Register("prepare", "(J)Z", "GetPrepare_JHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        bool Prepare(long p0);

        /// <summary>
        /// The signature decodes as int, long, MediaFormatHolder, SampleHolder, boolean, returning
        /// int; the two holder objects are the only way data other than the int can come back.
        /// </summary>
        [global::Android.Runtime.Register("readData", "(IJLcom/google/android/exoplayer/MediaFormatHolder;Lcom/google/android/exoplayer/SampleHolder;Z)I", "GetReadData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_ZHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        int ReadData(int p0, long p1, global::Com.Google.Android.Exoplayer.MediaFormatHolder p2, global::Com.Google.Android.Exoplayer.SampleHolder p3, bool p4);

        [global::Android.Runtime.Register("release", "()V", "GetReleaseHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void Release();

        /// <summary>
        /// (J)V: a long, nothing returned.
        /// </summary>
        [global::Android.Runtime.Register("seekToUs", "(J)V", "GetSeekToUs_JHandler:Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReaderInvoker, ExoPlayerBinding")]
        void SeekToUs(long p0);
    }

    /// <summary>
    /// Wraps Java SampleSourceReader objects with no managed class, such as the one returned from
    /// ISampleSource.Register.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/SampleSource$SampleSourceReader", DoNotGenerateAcw=true)]
    internal class ISampleSourceSampleSourceReaderInvoker : global::Java.Lang.Object, ISampleSourceSampleSourceReader {
        /// <summary>
        /// The JNI name uses $ for the nested Java type SampleSource$SampleSourceReader.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/SampleSource$SampleSourceReader", typeof (ISampleSourceSampleSourceReaderInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle to an object that is not a Java SampleSourceReader raises
            // InvalidCastException; the message spells the nested type with a dot.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.SampleSource.SampleSourceReader"));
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

        public ISampleSourceSampleSourceReaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the object's concrete class as a global reference; every method ID below is
            // looked up against it.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Static and shared by all instances, created on the first request for the handler.
        /// </summary>
        static Delegate cb_getBufferedPositionUs;
#pragma warning disable 0169
        static Delegate GetGetBufferedPositionUsHandler ()
        {
            if (cb_getBufferedPositionUs == null)
                cb_getBufferedPositionUs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBufferedPositionUs);
            return cb_getBufferedPositionUs;
        }

        /// <summary>
        /// The peer is found without taking ownership of native__this; its long returns to Java
        /// directly.
        /// </summary>
        static long n_GetBufferedPositionUs (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BufferedPositionUs;
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first read of BufferedPositionUs on this instance.
        /// </summary>
        IntPtr id_getBufferedPositionUs;
        public unsafe long BufferedPositionUs {
            get {
                if (id_getBufferedPositionUs == IntPtr.Zero)
                    id_getBufferedPositionUs = JNIEnv.GetMethodID (class_ref, "getBufferedPositionUs", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getBufferedPositionUs);
            }
        }

        static Delegate cb_getTrackCount;
#pragma warning disable 0169
        static Delegate GetGetTrackCountHandler ()
        {
            if (cb_getTrackCount == null)
                cb_getTrackCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTrackCount);
            return cb_getTrackCount;
        }

        /// <summary>
        /// Java-to-managed path for getTrackCount; the int passes through unchanged.
        /// </summary>
        static int n_GetTrackCount (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TrackCount;
        }
#pragma warning restore 0169

        IntPtr id_getTrackCount;
        public unsafe int TrackCount {
            get {
                if (id_getTrackCount == IntPtr.Zero)
                    id_getTrackCount = JNIEnv.GetMethodID (class_ref, "getTrackCount", "()I");
                // CallIntMethod with no arguments, matching ()I.
                return JNIEnv.CallIntMethod (Handle, id_getTrackCount);
            }
        }

        static Delegate cb_continueBuffering_IJ;
#pragma warning disable 0169
        static Delegate GetContinueBuffering_IJHandler ()
        {
            if (cb_continueBuffering_IJ == null)
                cb_continueBuffering_IJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, bool>) n_ContinueBuffering_IJ);
            return cb_continueBuffering_IJ;
        }

        /// <summary>
        /// The int and long arrive unmarshalled as p0 and p1; the managed bool returns as a JNI
        /// boolean.
        /// </summary>
        static bool n_ContinueBuffering_IJ (IntPtr jnienv, IntPtr native__this, int p0, long p1)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContinueBuffering (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_continueBuffering_IJ;
        public unsafe bool ContinueBuffering (int p0, long p1)
        {
            if (id_continueBuffering_IJ == IntPtr.Zero)
                id_continueBuffering_IJ = JNIEnv.GetMethodID (class_ref, "continueBuffering", "(IJ)Z");
            // Two slots, the int then the long; for example ContinueBuffering(0, 1000000) fills
            // [0, 1000000], with the second sent as a 64-bit value.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            return JNIEnv.CallBooleanMethod (Handle, id_continueBuffering_IJ, __args);
        }

        static Delegate cb_disable_I;
#pragma warning disable 0169
        static Delegate GetDisable_IHandler ()
        {
            if (cb_disable_I == null)
                cb_disable_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Disable_I);
            return cb_disable_I;
        }

        /// <summary>
        /// Java-to-managed path for disable; the int passes through.
        /// </summary>
        static void n_Disable_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Disable (p0);
        }
#pragma warning restore 0169

        IntPtr id_disable_I;
        public unsafe void Disable (int p0)
        {
            if (id_disable_I == IntPtr.Zero)
                id_disable_I = JNIEnv.GetMethodID (class_ref, "disable", "(I)V");
            // One slot holding the int, matching (I)V.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_disable_I, __args);
        }

        static Delegate cb_enable_IJ;
#pragma warning disable 0169
        static Delegate GetEnable_IJHandler ()
        {
            if (cb_enable_IJ == null)
                cb_enable_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long>) n_Enable_IJ);
            return cb_enable_IJ;
        }

        /// <summary>
        /// Java-to-managed path for enable; both primitives arrive unmarshalled.
        /// </summary>
        static void n_Enable_IJ (IntPtr jnienv, IntPtr native__this, int p0, long p1)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Enable (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_enable_IJ;
        public unsafe void Enable (int p0, long p1)
        {
            if (id_enable_IJ == IntPtr.Zero)
                id_enable_IJ = JNIEnv.GetMethodID (class_ref, "enable", "(IJ)V");
            // Same slot order as ContinueBuffering: int at 0, long at 1.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_enable_IJ, __args);
        }

        static Delegate cb_getTrackInfo_I;
#pragma warning disable 0169
        static Delegate GetGetTrackInfo_IHandler ()
        {
            if (cb_getTrackInfo_I == null)
                cb_getTrackInfo_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTrackInfo_I);
            return cb_getTrackInfo_I;
        }

        /// <summary>
        /// Calls the managed GetTrackInfo with the int and hands the resulting TrackInfo back as a
        /// local JNI reference.
        /// </summary>
        static IntPtr n_GetTrackInfo_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetTrackInfo (p0));
        }
#pragma warning restore 0169

        IntPtr id_getTrackInfo_I;
        public unsafe global::Com.Google.Android.Exoplayer.TrackInfo GetTrackInfo (int p0)
        {
            if (id_getTrackInfo_I == IntPtr.Zero)
                id_getTrackInfo_I = JNIEnv.GetMethodID (class_ref, "getTrackInfo", "(I)Lcom/google/android/exoplayer/TrackInfo;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // The returned local reference is owned by the TrackInfo wrapper through
            // TransferLocalRef, so no DeleteLocalRef follows.
            return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.TrackInfo> (JNIEnv.CallObjectMethod (Handle, id_getTrackInfo_I, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_maybeThrowError;
#pragma warning disable 0169
        static Delegate GetMaybeThrowErrorHandler ()
        {
            if (cb_maybeThrowError == null)
                cb_maybeThrowError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MaybeThrowError);
            return cb_maybeThrowError;
        }

        /// <summary>
        /// Java-to-managed path for maybeThrowError; no arguments to convert.
        /// </summary>
        static void n_MaybeThrowError (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.MaybeThrowError ();
        }
#pragma warning restore 0169

        IntPtr id_maybeThrowError;
        public unsafe void MaybeThrowError ()
        {
            if (id_maybeThrowError == IntPtr.Zero)
                id_maybeThrowError = JNIEnv.GetMethodID (class_ref, "maybeThrowError", "()V");
            // Void call with no arguments; it returns no value to check.
            JNIEnv.CallVoidMethod  (Handle, id_maybeThrowError);
        }

        static Delegate cb_prepare_J;
#pragma warning disable 0169
        static Delegate GetPrepare_JHandler ()
        {
            if (cb_prepare_J == null)
                cb_prepare_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, bool>) n_Prepare_J);
            return cb_prepare_J;
        }

        /// <summary>
        /// The long arrives unmarshalled; the managed bool goes back as a JNI boolean.
        /// </summary>
        static bool n_Prepare_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Prepare (p0);
        }
#pragma warning restore 0169

        IntPtr id_prepare_J;
        public unsafe bool Prepare (long p0)
        {
            if (id_prepare_J == IntPtr.Zero)
                id_prepare_J = JNIEnv.GetMethodID (class_ref, "prepare", "(J)Z");
            // One slot for the long; the Java boolean result is returned unchanged.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallBooleanMethod (Handle, id_prepare_J, __args);
        }

        static Delegate cb_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z;
#pragma warning disable 0169
        static Delegate GetReadData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_ZHandler ()
        {
            // The delegate type mirrors the JNI shape: env, this, int, long, two holder handles
            // and a bool, returning int.
            if (cb_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z == null)
                cb_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long, IntPtr, IntPtr, bool, int>) n_ReadData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z);
            return cb_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z;
        }

        /// <summary>
        /// Only the two holder handles and the target object need converting; the int, long and
        /// bool arrive as is.
        /// </summary>
        static int n_ReadData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z (IntPtr jnienv, IntPtr native__this, int p0, long p1, IntPtr native_p2, IntPtr native_p3, bool p4)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The holders are looked up, not copied, so changes the implementation makes to them
            // act on the Java objects the caller passed.
            global::Com.Google.Android.Exoplayer.MediaFormatHolder p2 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.MediaFormatHolder> (native_p2, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.SampleHolder p3 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.SampleHolder> (native_p3, JniHandleOwnership.DoNotTransfer);
            return __this.ReadData (p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        IntPtr id_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z;
        public unsafe int ReadData (int p0, long p1, global::Com.Google.Android.Exoplayer.MediaFormatHolder p2, global::Com.Google.Android.Exoplayer.SampleHolder p3, bool p4)
        {
            if (id_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z == IntPtr.Zero)
                id_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z = JNIEnv.GetMethodID (class_ref, "readData", "(IJLcom/google/android/exoplayer/MediaFormatHolder;Lcom/google/android/exoplayer/SampleHolder;Z)I");
            // Five slots in signature order; for example ReadData(0, 5000, f, s, false) fills [0,
            // 5000, f handle, s handle, false].
            JValue* __args = stackalloc JValue [5];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            __args [4] = new JValue (p4);
            // The int result from Java is returned unchanged.
            return JNIEnv.CallIntMethod (Handle, id_readData_IJLcom_google_android_exoplayer_MediaFormatHolder_Lcom_google_android_exoplayer_SampleHolder_Z, __args);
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
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Release ();
        }
#pragma warning restore 0169

        IntPtr id_release;
        public unsafe void Release ()
        {
            if (id_release == IntPtr.Zero)
                id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
            // release takes no arguments, so no JValue array is passed.
            JNIEnv.CallVoidMethod  (Handle, id_release);
        }

        static Delegate cb_seekToUs_J;
#pragma warning disable 0169
        static Delegate GetSeekToUs_JHandler ()
        {
            if (cb_seekToUs_J == null)
                cb_seekToUs_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SeekToUs_J);
            return cb_seekToUs_J;
        }

        /// <summary>
        /// Java's long arrives as p0 and goes to the managed SeekToUs unchanged.
        /// </summary>
        static void n_SeekToUs_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SeekToUs (p0);
        }
#pragma warning restore 0169

        IntPtr id_seekToUs_J;
        public unsafe void SeekToUs (long p0)
        {
            if (id_seekToUs_J == IntPtr.Zero)
                id_seekToUs_J = JNIEnv.GetMethodID (class_ref, "seekToUs", "(J)V");
            // One slot holding the long, matching (J)V.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_seekToUs_J, __args);
        }

    }
}
