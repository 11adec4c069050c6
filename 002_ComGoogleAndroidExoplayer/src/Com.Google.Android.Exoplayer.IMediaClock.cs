/*
 * Connects the Java media-clock contract, a single read-only long PositionUs, to C#.
 * IMediaClockInvoker reads getPositionUs from a Java object using a cached method ID, and
 * n_GetPositionUs lets Java read PositionUs from a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer
{
    [global::Android.Runtime.Register("com/google/android/exoplayer/MediaClock", "", "Com.Google.Android.Exoplayer.IMediaClockInvoker")]
    public interface IMediaClock : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        long PositionUs {
            // ()J getter only; the value crosses as a 64-bit Java long.
            [global::Android.Runtime.Register("getPositionUs", "()J", "GetGetPositionUsHandler:Com.Google.Android.Exoplayer.IMediaClockInvoker, ExoPlayerBinding")]
            get;
        }
    }

    /// <summary>
    /// Wraps Java MediaClock objects that have no managed class.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/MediaClock", DoNotGenerateAcw=true)]
    internal class IMediaClockInvoker : global::Java.Lang.Object, IMediaClock {
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/MediaClock", typeof (IMediaClockInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle to an object that is not a Java MediaClock raises InvalidCastException
            // before the base constructor runs.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.MediaClock"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IMediaClockInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Keeps the object's class as a global reference for the method lookup and frees the
            // local reference.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getPositionUs;
#pragma warning disable 0169
        static Delegate GetGetPositionUsHandler ()
        {
            if (cb_getPositionUs == null)
                cb_getPositionUs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPositionUs);
            return cb_getPositionUs;
        }

        /// <summary>
        /// The managed peer is found without taking ownership of native__this, and its long returns
        /// to Java directly.
        /// </summary>
        static long n_GetPositionUs (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.IMediaClock __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.IMediaClock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.PositionUs;
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first read; afterwards the lookup is skipped.
        /// </summary>
        IntPtr id_getPositionUs;
        public unsafe long PositionUs {
            get {
                if (id_getPositionUs == IntPtr.Zero)
                    id_getPositionUs = JNIEnv.GetMethodID (class_ref, "getPositionUs", "()J");
                return JNIEnv.CallLongMethod (Handle, id_getPositionUs);
            }
        }

    }
}
