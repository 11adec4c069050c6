/*
 * Connects the Java DASH segment-index contract to C#: three read-only values (first and last
 * segment numbers and an explicit flag) and four lookups keyed by int or long.
 * IDashSegmentIndexInvoker lets C# query a Java index, validating the handle's type, holding the
 * object's class as a global reference until Dispose, and caching each method ID on first use. The
 * static n_ callbacks, reached through the handler names in the Register attributes, let Java
 * query a managed implementation. All arguments and results except GetSegmentUrl's RangedUri are
 * primitives, so most calls need no handle conversion.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Dash
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.dash']/interface[@name='DashSegmentIndex']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/dash/DashSegmentIndex", "", "Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker")]
    public interface IDashSegmentIndex : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        int FirstSegmentNum {
            [global::Android.Runtime.Register("getFirstSegmentNum", "()I", "GetGetFirstSegmentNumHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        bool IsExplicit {
            // ()Z getter only; the Java boolean maps to a C# bool.
            [global::Android.Runtime.Register("isExplicit", "()Z", "GetIsExplicitHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        int LastSegmentNum {
            [global::Android.Runtime.Register("getLastSegmentNum", "()I", "GetGetLastSegmentNumHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
            get;
        }

        /// <summary>
        /// (I)J: an int in, a long out; GetTimeUs has the same shape.
        /// </summary>
        [global::Android.Runtime.Register("getDurationUs", "(I)J", "GetGetDurationUs_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        long GetDurationUs(int p0);

        /// <summary>
        /// (J)I: the reverse direction, a long in and an int out.
        /// </summary>
        [global::Android.Runtime.Register("getSegmentNum", "(J)I", "GetGetSegmentNum_JHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        int GetSegmentNum(long p0);

        /// <summary>
        /// (I)Lcom/google/android/exoplayer/dash/mpd/RangedUri;: an int in, a RangedUri object out.
        /// </summary>
        [global::Android.Runtime.Register("getSegmentUrl", "(I)Lcom/google/android/exoplayer/dash/mpd/RangedUri;", "GetGetSegmentUrl_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri GetSegmentUrl(int p0);

        [global::Android.Runtime.Register("getTimeUs", "(I)J", "GetGetTimeUs_IHandler:Com.Google.Android.Exoplayer.Dash.IDashSegmentIndexInvoker, ExoPlayerBinding")]
        long GetTimeUs(int p0);
    }

    /// <summary>
    /// Wraps Java DashSegmentIndex objects with no managed class; DoNotGenerateAcw means no Java
    /// callable wrapper is produced.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/dash/DashSegmentIndex", DoNotGenerateAcw=true)]
    internal class IDashSegmentIndexInvoker : global::Java.Lang.Object, IDashSegmentIndex {
        /// <summary>
        /// Ties the invoker to the Java DashSegmentIndex interface; java_class_ref reads its class
        /// reference for the check in Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/dash/DashSegmentIndex", typeof (IDashSegmentIndexInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle that is not a Java DashSegmentIndex raises InvalidCastException before the
            // base constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.dash.DashSegmentIndex"));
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

        public IDashSegmentIndexInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Replaces the local class reference with a global one kept in class_ref, then frees
            // the local.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getFirstSegmentNum;
#pragma warning disable 0169
        static Delegate GetGetFirstSegmentNumHandler ()
        {
            if (cb_getFirstSegmentNum == null)
                cb_getFirstSegmentNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstSegmentNum);
            return cb_getFirstSegmentNum;
        }

        /// <summary>
        /// The peer is found without taking ownership of native__this; the int goes back unchanged.
        /// </summary>
        static int n_GetFirstSegmentNum (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FirstSegmentNum;
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first read; each getter here keeps its own cached method ID.
        /// </summary>
        IntPtr id_getFirstSegmentNum;
        public unsafe int FirstSegmentNum {
            get {
                if (id_getFirstSegmentNum == IntPtr.Zero)
                    id_getFirstSegmentNum = JNIEnv.GetMethodID (class_ref, "getFirstSegmentNum", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getFirstSegmentNum);
            }
        }

        static Delegate cb_isExplicit;
#pragma warning disable 0169
        static Delegate GetIsExplicitHandler ()
        {
            if (cb_isExplicit == null)
                cb_isExplicit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExplicit);
            return cb_isExplicit;
        }

        /// <summary>
        /// Java-to-managed path for isExplicit; the bool returns as a JNI boolean.
        /// </summary>
        static bool n_IsExplicit (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsExplicit;
        }
#pragma warning restore 0169

        IntPtr id_isExplicit;
        public unsafe bool IsExplicit {
            get {
                if (id_isExplicit == IntPtr.Zero)
                    id_isExplicit = JNIEnv.GetMethodID (class_ref, "isExplicit", "()Z");
                return JNIEnv.CallBooleanMethod (Handle, id_isExplicit);
            }
        }

        static Delegate cb_getLastSegmentNum;
#pragma warning disable 0169
        static Delegate GetGetLastSegmentNumHandler ()
        {
            if (cb_getLastSegmentNum == null)
                cb_getLastSegmentNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLastSegmentNum);
            return cb_getLastSegmentNum;
        }

        /// <summary>
        /// Same path as FirstSegmentNum, reading LastSegmentNum.
        /// </summary>
        static int n_GetLastSegmentNum (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LastSegmentNum;
        }
#pragma warning restore 0169

        IntPtr id_getLastSegmentNum;
        public unsafe int LastSegmentNum {
            get {
                if (id_getLastSegmentNum == IntPtr.Zero)
                    id_getLastSegmentNum = JNIEnv.GetMethodID (class_ref, "getLastSegmentNum", "()I");
                return JNIEnv.CallIntMethod (Handle, id_getLastSegmentNum);
            }
        }

        static Delegate cb_getDurationUs_I;
#pragma warning disable 0169
        static Delegate GetGetDurationUs_IHandler ()
        {
            if (cb_getDurationUs_I == null)
                cb_getDurationUs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetDurationUs_I);
            return cb_getDurationUs_I;
        }

        /// <summary>
        /// The int arrives unmarshalled and the managed long returns as a JNI long.
        /// </summary>
        static long n_GetDurationUs_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetDurationUs (p0);
        }
#pragma warning restore 0169

        IntPtr id_getDurationUs_I;
        public unsafe long GetDurationUs (int p0)
        {
            if (id_getDurationUs_I == IntPtr.Zero)
                id_getDurationUs_I = JNIEnv.GetMethodID (class_ref, "getDurationUs", "(I)J");
            // One slot for the int; the Java long result is returned unchanged.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallLongMethod (Handle, id_getDurationUs_I, __args);
        }

        static Delegate cb_getSegmentNum_J;
#pragma warning disable 0169
        static Delegate GetGetSegmentNum_JHandler ()
        {
            if (cb_getSegmentNum_J == null)
                cb_getSegmentNum_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GetSegmentNum_J);
            return cb_getSegmentNum_J;
        }

        /// <summary>
        /// The long arrives unmarshalled and the managed int returns as a JNI int.
        /// </summary>
        static int n_GetSegmentNum_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetSegmentNum (p0);
        }
#pragma warning restore 0169

        IntPtr id_getSegmentNum_J;
        public unsafe int GetSegmentNum (long p0)
        {
            if (id_getSegmentNum_J == IntPtr.Zero)
                id_getSegmentNum_J = JNIEnv.GetMethodID (class_ref, "getSegmentNum", "(J)I");
            // One slot for the long; for example GetSegmentNum(2000000) sends 2000000 as a 64-bit
            // value and returns Java's int as is.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallIntMethod (Handle, id_getSegmentNum_J, __args);
        }

        static Delegate cb_getSegmentUrl_I;
#pragma warning disable 0169
        static Delegate GetGetSegmentUrl_IHandler ()
        {
            if (cb_getSegmentUrl_I == null)
                cb_getSegmentUrl_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSegmentUrl_I);
            return cb_getSegmentUrl_I;
        }

        /// <summary>
        /// The managed RangedUri becomes a local JNI reference returned to Java.
        /// </summary>
        static IntPtr n_GetSegmentUrl_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetSegmentUrl (p0));
        }
#pragma warning restore 0169

        IntPtr id_getSegmentUrl_I;
        public unsafe global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri GetSegmentUrl (int p0)
        {
            if (id_getSegmentUrl_I == IntPtr.Zero)
                id_getSegmentUrl_I = JNIEnv.GetMethodID (class_ref, "getSegmentUrl", "(I)Lcom/google/android/exoplayer/dash/mpd/RangedUri;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // TransferLocalRef gives the returned local reference to the RangedUri wrapper, so no
            // DeleteLocalRef follows.
            return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri> (JNIEnv.CallObjectMethod (Handle, id_getSegmentUrl_I, __args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_getTimeUs_I;
#pragma warning disable 0169
        static Delegate GetGetTimeUs_IHandler ()
        {
            if (cb_getTimeUs_I == null)
                cb_getTimeUs_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetTimeUs_I);
            return cb_getTimeUs_I;
        }

        /// <summary>
        /// Same path as GetDurationUs, calling GetTimeUs instead.
        /// </summary>
        static long n_GetTimeUs_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetTimeUs (p0);
        }
#pragma warning restore 0169

        IntPtr id_getTimeUs_I;
        public unsafe long GetTimeUs (int p0)
        {
            if (id_getTimeUs_I == IntPtr.Zero)
                id_getTimeUs_I = JNIEnv.GetMethodID (class_ref, "getTimeUs", "(I)J");
            // Same single-int argument as GetDurationUs; only the Java method and cached ID
            // differ.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            return JNIEnv.CallLongMethod (Handle, id_getTimeUs_I, __args);
        }

    }
}
