/*
 * Connects the Java extractor contract to C#: init with an output, read from an input into a
 * position holder, seek, and sniff an input. IExtractorInvoker lets C# call a Java extractor,
 * validating the handle's type, keeping the object's class as a global reference until Dispose,
 * and caching each method ID on first use. The static n_ callbacks, reached through the handler
 * names in the Register attributes, let Java call a managed extractor after turning the input,
 * output and holder handles into managed objects. Only Read and Sniff return values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor
{
    /// <summary>
    /// Java Extractor objects with no managed class are wrapped in IExtractorInvoker, named here.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/extractor/Extractor", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker")]
    public interface IExtractor : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// (Lcom/google/android/exoplayer/extractor/ExtractorOutput;)V: one output object, nothing
        /// returned.
        /// </summary>
        [global::Android.Runtime.Register("init", "(Lcom/google/android/exoplayer/extractor/ExtractorOutput;)V", "GetInit_Lcom_google_android_exoplayer_extractor_ExtractorOutput_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        void Init(global::Com.Google.Android.Exoplayer.Extractor.IExtractorOutput p0);

        /// <summary>
        /// The signature decodes as ExtractorInput and PositionHolder in, int out; the holder is
        /// the only object argument the call could write a position into.
        /// </summary>
        [global::Android.Runtime.Register("read", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;Lcom/google/android/exoplayer/extractor/PositionHolder;)I", "GetRead_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        int Read(global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0, global::Com.Google.Android.Exoplayer.Extractor.PositionHolder p1);

        /// <summary>
        /// seek takes and returns nothing, ()V.
        /// </summary>
        [global::Android.Runtime.Register("seek", "()V", "GetSeekHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        void Seek();

        /// <summary>
        /// (Lcom/google/android/exoplayer/extractor/ExtractorInput;)Z: an input object in, a
        /// boolean out.
        /// </summary>
        [global::Android.Runtime.Register("sniff", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;)Z", "GetSniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorInvoker, ExoPlayerBinding")]
        bool Sniff(global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0);
    }

    /// <summary>
    /// DoNotGenerateAcw: no Java callable wrapper is produced; the invoker only wraps existing Java
    /// extractors.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/Extractor", DoNotGenerateAcw=true)]
    internal class IExtractorInvoker : global::Java.Lang.Object, IExtractor {
        /// <summary>
        /// Ties the invoker to the Java Extractor interface; java_class_ref reads its class
        /// reference for the check in Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/Extractor", typeof (IExtractorInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's concrete class; every method ID in this invoker
        /// is looked up against it.
        /// </summary>
        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Java Extractor raises InvalidCastException before the base
            // constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.Extractor"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the class reference only when held, then zeroes it so a second Dispose does
            // nothing to it.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IExtractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Promotes the local class reference to a global one and frees the local straight
            // away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_;
#pragma warning disable 0169
        /// <summary>
        /// Reached by name through the connector string on IExtractor.Init; the delegate is built
        /// once and shared.
        /// </summary>
        static Delegate GetInit_Lcom_google_android_exoplayer_extractor_ExtractorOutput_Handler ()
        {
            if (cb_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_ == null)
                cb_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_);
            return cb_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_;
        }

        /// <summary>
        /// Converts the output handle into an IExtractorOutput without taking ownership, then calls
        /// the managed Init.
        /// </summary>
        static void n_Init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.Extractor.IExtractor __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.Extractor.IExtractorOutput p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Extractor.IExtractorOutput> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Init (p0);
        }
#pragma warning restore 0169

        IntPtr id_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_;
        public unsafe void Init (global::Com.Google.Android.Exoplayer.Extractor.IExtractorOutput p0)
        {
            if (id_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_ == IntPtr.Zero)
                id_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/google/android/exoplayer/extractor/ExtractorOutput;)V");
            // One slot holding the output's Java handle, so Java receives the same object the
            // managed side passed.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_init_Lcom_google_android_exoplayer_extractor_ExtractorOutput_, __args);
        }

        static Delegate cb_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_;
#pragma warning disable 0169
        static Delegate GetRead_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_Handler ()
        {
            // The delegate type records env, this, two object handles and an int result.
            if (cb_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_ == null)
                cb_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_);
            return cb_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_;
        }

        /// <summary>
        /// Both object arguments are looked up, not copied, so the managed Read acts on the
        /// caller's Java input and holder.
        /// </summary>
        static int n_Read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            Com.Google.Android.Exoplayer.Extractor.IExtractor __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.Extractor.PositionHolder p1 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Extractor.PositionHolder> (native_p1, JniHandleOwnership.DoNotTransfer);
            return __this.Read (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_;
        public unsafe int Read (global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0, global::Com.Google.Android.Exoplayer.Extractor.PositionHolder p1)
        {
            if (id_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_ == IntPtr.Zero)
                id_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_ = JNIEnv.GetMethodID (class_ref, "read", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;Lcom/google/android/exoplayer/extractor/PositionHolder;)I");
            // Two slots: input handle first, then the holder handle.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // The int result from Java is returned unchanged.
            return JNIEnv.CallIntMethod (Handle, id_read_Lcom_google_android_exoplayer_extractor_ExtractorInput_Lcom_google_android_exoplayer_extractor_PositionHolder_, __args);
        }

        static Delegate cb_seek;
#pragma warning disable 0169
        static Delegate GetSeekHandler ()
        {
            if (cb_seek == null)
                cb_seek = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Seek);
            return cb_seek;
        }

        /// <summary>
        /// Java-to-managed path for seek; no arguments to convert.
        /// </summary>
        static void n_Seek (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Extractor.IExtractor __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Seek ();
        }
#pragma warning restore 0169

        IntPtr id_seek;
        public unsafe void Seek ()
        {
            if (id_seek == IntPtr.Zero)
                id_seek = JNIEnv.GetMethodID (class_ref, "seek", "()V");
            // seek takes no arguments, so no JValue array is passed.
            JNIEnv.CallVoidMethod  (Handle, id_seek);
        }

        static Delegate cb_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_;
#pragma warning disable 0169
        static Delegate GetSniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_Handler ()
        {
            if (cb_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_ == null)
                cb_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_Sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_);
            return cb_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_;
        }

        /// <summary>
        /// Converts the input handle without taking ownership; the managed bool returns as a JNI
        /// boolean.
        /// </summary>
        static bool n_Sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.Extractor.IExtractor __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Sniff (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first Sniff call on this instance, then reused.
        /// </summary>
        IntPtr id_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_;
        public unsafe bool Sniff (global::Com.Google.Android.Exoplayer.Extractor.IExtractorInput p0)
        {
            if (id_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_ == IntPtr.Zero)
                id_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_ = JNIEnv.GetMethodID (class_ref, "sniff", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // One slot for the input handle; Java's boolean result is returned unchanged.
            return JNIEnv.CallBooleanMethod (Handle, id_sniff_Lcom_google_android_exoplayer_extractor_ExtractorInput_, __args);
        }

    }
}
