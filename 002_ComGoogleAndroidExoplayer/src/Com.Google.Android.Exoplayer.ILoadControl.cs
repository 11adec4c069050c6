/*
 * Connects the Java load-control contract to C#: a read-only Allocator property plus register,
 * trimAllocator, unregister and update. ILoadControlInvoker lets C# call a Java implementation,
 * validating the handle's type, holding the object's class as a global reference until Dispose,
 * and caching each method ID on first use. The static n_ callbacks, reached through the handler
 * names in the Register attributes, let Java call a managed implementation after turning incoming
 * handles into managed objects. Update is the only member returning a value computed from
 * arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer']/interface[@name='LoadControl']"
    [global::Android.Runtime.Register("com/google/android/exoplayer/LoadControl", "", "Com.Google.Android.Exoplayer.ILoadControlInvoker")]
    public interface ILoadControl : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        global::Com.Google.Android.Exoplayer.Upstream.IAllocator Allocator {
            // Only getAllocator is registered, so Allocator cannot be set through this contract.
            [global::Android.Runtime.Register("getAllocator", "()Lcom/google/android/exoplayer/upstream/Allocator;", "GetGetAllocatorHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
            get;
        }
        /// <summary>
        /// register takes (Ljava/lang/Object;I)V: any Java object and an int.
        /// </summary>
        [global::Android.Runtime.Register("register", "(Ljava/lang/Object;I)V", "GetRegister_Ljava_lang_Object_IHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void Register(global::Java.Lang.Object p0, int p1);
        [global::Android.Runtime.Register("trimAllocator", "()V", "GetTrimAllocatorHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void TrimAllocator();
        /// <summary>
        /// unregister takes just the object, (Ljava/lang/Object;)V.
        /// </summary>
        [global::Android.Runtime.Register("unregister", "(Ljava/lang/Object;)V", "GetUnregister_Ljava_lang_Object_Handler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        void Unregister(global::Java.Lang.Object p0);
        /// <summary>
        /// update's signature (Ljava/lang/Object;JJZ)Z: an object, two longs and a boolean,
        /// returning a boolean.
        /// </summary>
        [global::Android.Runtime.Register("update", "(Ljava/lang/Object;JJZ)Z", "GetUpdate_Ljava_lang_Object_JJZHandler:Com.Google.Android.Exoplayer.ILoadControlInvoker, ExoPlayerBinding")]
        bool Update(global::Java.Lang.Object p0, long p1, long p2, bool p3);
    }

    /// <summary>
    /// DoNotGenerateAcw: no Java callable wrapper is produced; the invoker only wraps existing Java
    /// LoadControl objects.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/LoadControl", DoNotGenerateAcw=true)]
    internal class ILoadControlInvoker : global::Java.Lang.Object, ILoadControl {
        /// <summary>
        /// Ties the invoker to the Java LoadControl interface; java_class_ref reads that
        /// interface's class reference from it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/LoadControl", typeof (ILoadControlInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's class, used for every method lookup below and
        /// freed in Dispose.
        /// </summary>
        IntPtr class_ref;

        static IntPtr Validate (IntPtr handle)
        {
            // A handle to an object that is not a Java LoadControl raises InvalidCastException
            // before the base constructor stores it.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.LoadControl"));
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

        public ILoadControlInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Swaps the local class reference for a global one and frees the local straight away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getAllocator;
#pragma warning disable 0169
        static Delegate GetGetAllocatorHandler ()
        {
            if (cb_getAllocator == null)
                cb_getAllocator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllocator);
            return cb_getAllocator;
        }

        static IntPtr n_GetAllocator (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ILoadControl __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ILoadControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed allocator becomes a local JNI reference returned to Java.
            return JNIEnv.ToLocalJniHandle (__this.Allocator);
        }
#pragma warning restore 0169

        IntPtr id_getAllocator;
        public unsafe global::Com.Google.Android.Exoplayer.Upstream.IAllocator Allocator {
            get {
                if (id_getAllocator == IntPtr.Zero)
                    id_getAllocator = JNIEnv.GetMethodID (class_ref, "getAllocator", "()Lcom/google/android/exoplayer/upstream/Allocator;");
                // TransferLocalRef hands the returned local reference to the IAllocator wrapper,
                // so no DeleteLocalRef follows.
                return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Upstream.IAllocator> (JNIEnv.CallObjectMethod (Handle, id_getAllocator), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_register_Ljava_lang_Object_I;
#pragma warning disable 0169
        static Delegate GetRegister_Ljava_lang_Object_IHandler ()
        {
            if (cb_register_Ljava_lang_Object_I == null)
                cb_register_Ljava_lang_Object_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_Register_Ljava_lang_Object_I);
            return cb_register_Ljava_lang_Object_I;
        }

        /// <summary>
        /// Converts the object handle, leaves the int as is, then calls the managed Register.
        /// </summary>
        static void n_Register_Ljava_lang_Object_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            Com.Google.Android.Exoplayer.ILoadControl __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ILoadControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // p0 becomes a plain Java.Lang.Object; no narrower type is known at this point.
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Register (p0, p1);
        }
#pragma warning restore 0169

        IntPtr id_register_Ljava_lang_Object_I;
        public unsafe void Register (global::Java.Lang.Object p0, int p1)
        {
            if (id_register_Ljava_lang_Object_I == IntPtr.Zero)
                id_register_Ljava_lang_Object_I = JNIEnv.GetMethodID (class_ref, "register", "(Ljava/lang/Object;I)V");
            // Two slots: object handle first, then the int.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            JNIEnv.CallVoidMethod  (Handle, id_register_Ljava_lang_Object_I, __args);
        }

        static Delegate cb_trimAllocator;
#pragma warning disable 0169
        static Delegate GetTrimAllocatorHandler ()
        {
            if (cb_trimAllocator == null)
                cb_trimAllocator = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TrimAllocator);
            return cb_trimAllocator;
        }

        /// <summary>
        /// Java-to-managed path for trimAllocator; no arguments to convert.
        /// </summary>
        static void n_TrimAllocator (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.ILoadControl __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ILoadControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.TrimAllocator ();
        }
#pragma warning restore 0169

        IntPtr id_trimAllocator;
        public unsafe void TrimAllocator ()
        {
            if (id_trimAllocator == IntPtr.Zero)
                id_trimAllocator = JNIEnv.GetMethodID (class_ref, "trimAllocator", "()V");
            // trimAllocator takes no arguments, so no JValue array is passed.
            JNIEnv.CallVoidMethod  (Handle, id_trimAllocator);
        }

        static Delegate cb_unregister_Ljava_lang_Object_;
#pragma warning disable 0169
        static Delegate GetUnregister_Ljava_lang_Object_Handler ()
        {
            if (cb_unregister_Ljava_lang_Object_ == null)
                cb_unregister_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unregister_Ljava_lang_Object_);
            return cb_unregister_Ljava_lang_Object_;
        }

        /// <summary>
        /// Same object conversion as Register, with no int.
        /// </summary>
        static void n_Unregister_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            Com.Google.Android.Exoplayer.ILoadControl __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ILoadControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.Unregister (p0);
        }
#pragma warning restore 0169

        IntPtr id_unregister_Ljava_lang_Object_;
        public unsafe void Unregister (global::Java.Lang.Object p0)
        {
            if (id_unregister_Ljava_lang_Object_ == IntPtr.Zero)
                id_unregister_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "unregister", "(Ljava/lang/Object;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod  (Handle, id_unregister_Ljava_lang_Object_, __args);
        }

        static Delegate cb_update_Ljava_lang_Object_JJZ;
#pragma warning disable 0169
        static Delegate GetUpdate_Ljava_lang_Object_JJZHandler ()
        {
            // The delegate type records the marshalled shape: env, this, object handle, long,
            // long, bool, returning bool.
            if (cb_update_Ljava_lang_Object_JJZ == null)
                cb_update_Ljava_lang_Object_JJZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, long, bool, bool>) n_Update_Ljava_lang_Object_JJZ);
            return cb_update_Ljava_lang_Object_JJZ;
        }

        /// <summary>
        /// The longs and the boolean arrive unmarshalled; only p0 and the target object are looked
        /// up, and the managed result returns as a JNI boolean.
        /// </summary>
        static bool n_Update_Ljava_lang_Object_JJZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2, bool p3)
        {
            Com.Google.Android.Exoplayer.ILoadControl __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.ILoadControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.Update (p0, p1, p2, p3);
        }
#pragma warning restore 0169

        IntPtr id_update_Ljava_lang_Object_JJZ;
        public unsafe bool Update (global::Java.Lang.Object p0, long p1, long p2, bool p3)
        {
            if (id_update_Ljava_lang_Object_JJZ == IntPtr.Zero)
                id_update_Ljava_lang_Object_JJZ = JNIEnv.GetMethodID (class_ref, "update", "(Ljava/lang/Object;JJZ)Z");
            // Four slots in signature order; for example Update(o, 1000, 2000, true) sends [o,
            // 1000, 2000, true], and Java's boolean result is returned unchanged.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            __args [3] = new JValue (p3);
            return JNIEnv.CallBooleanMethod (Handle, id_update_Ljava_lang_Object_JJZ, __args);
        }

    }
}
