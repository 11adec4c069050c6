/*
 * Connects the Java sample-source contract to C#; its one method, register, returns a
 * SampleSource$SampleSourceReader. ISampleSourceInvoker calls register on a Java object and wraps
 * the returned reader, while n_Register lets Java call register on a managed implementation and
 * receive the reader as a JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='SampleSource']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/SampleSource", "", "Com.Google.Android.Exoplayer.ISampleSourceInvoker")]
    public interface ISampleSource : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        /// <summary>
        /// ()Lcom/google/android/exoplayer/SampleSource$SampleSourceReader;: no arguments, and the
        /// result is an ISampleSourceSampleSourceReader.
        /// </summary>
        [global::Android.Runtime.Register("register", "()Lcom/google/android/exoplayer/SampleSource$SampleSourceReader;", "GetRegisterHandler:Com.Google.Android.Exoplayer.ISampleSourceInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader Register();
    }

    /// <summary>
    /// Wraps Java SampleSource objects with no managed class; DoNotGenerateAcw means no Java
    /// callable wrapper is produced for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/SampleSource", DoNotGenerateAcw=true)]
    internal class ISampleSourceInvoker : global::Java.Lang.Object, ISampleSource {
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/SampleSource", typeof (ISampleSourceInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Java SampleSource raises InvalidCastException before the base
            // constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.SampleSource"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Frees the class reference once and zeroes it, so repeated disposal does not delete
            // it again.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public ISampleSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the object's class as a global reference for method lookups.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_register;
#pragma warning disable 0169
        static Delegate GetRegisterHandler ()
        {
            if (cb_register == null)
                cb_register = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Register);
            return cb_register;
        }

        static IntPtr n_Register (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ISampleSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ISampleSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed reader becomes a local JNI reference returned to Java as the result.
            return JNIEnv.ToLocalJniHandle (__this.Register ());
        }
#pragma warning restore 0169

        IntPtr id_register;
        public unsafe global::Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader Register ()
        {
            if (id_register == IntPtr.Zero)
                id_register = JNIEnv.GetMethodID (class_ref, "register", "()Lcom/google/android/exoplayer/SampleSource$SampleSourceReader;");
            // TransferLocalRef gives the returned local reference to the reader wrapper; a Java
            // reader with no managed class is wrapped in the invoker named by its interface
            // attribute.
            return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.ISampleSourceSampleSourceReader> (JNIEnv.CallObjectMethod (Handle, id_register), JniHandleOwnership.TransferLocalRef);
        }

    }
}
