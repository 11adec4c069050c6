/*
 * Connects the Java format-wrapper contract, whose only member is a read-only Format property, to
 * C#. IFormatWrapperInvoker lets C# read getFormat from a Java object, caching the object's class
 * as a global reference and the method ID on first use. n_GetFormat lets Java read Format from a
 * managed implementation, reached through the handler named in the property's Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Chunk
{
    [global::Android.Runtime.Register("com/google/android/exoplayer/chunk/FormatWrapper", "", "Com.Google.Android.Exoplayer.Chunk.IFormatWrapperInvoker")]
    public interface IFormatWrapper : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        global::Com.Google.Android.Exoplayer.Chunk.Format Format {
            // Only a getter is registered, so neither side can set Format through this contract.
            [global::Android.Runtime.Register("getFormat", "()Lcom/google/android/exoplayer/chunk/Format;", "GetGetFormatHandler:Com.Google.Android.Exoplayer.Chunk.IFormatWrapperInvoker, ExoPlayerBinding")]
            get;
        }
    }

    [global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/FormatWrapper", DoNotGenerateAcw=true)]
    internal class IFormatWrapperInvoker : global::Java.Lang.Object, IFormatWrapper {
        /// <summary>
        /// Binds the invoker to the Java FormatWrapper interface; java_class_ref reads that
        /// interface's class reference for the instance check.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/chunk/FormatWrapper", typeof (IFormatWrapperInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        IntPtr class_ref;

        /// <summary>
        /// Runs before the base constructor, so a handle to an object that is not a Java
        /// FormatWrapper never gets a peer; InvalidCastException is thrown instead.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.chunk.FormatWrapper"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Releases the class reference once and zeroes the field, so repeated Dispose calls do
            // not delete it twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Promotes the object's local class reference to the global one kept in class_ref for
        /// method lookups, then frees the local.
        /// </summary>
        public IFormatWrapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        static Delegate cb_getFormat;
#pragma warning disable 0169
        static Delegate GetGetFormatHandler ()
        {
            if (cb_getFormat == null)
                cb_getFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFormat);
            return cb_getFormat;
        }

        /// <summary>
        /// Java-to-managed path: looks up the managed implementation for native__this without
        /// taking ownership of the reference, then reads its Format.
        /// </summary>
        static IntPtr n_GetFormat (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Chunk.IFormatWrapper __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IFormatWrapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed Format into a local JNI reference, which Java
            // receives as the method result.
            return JNIEnv.ToLocalJniHandle (__this.Format);
        }
#pragma warning restore 0169

        /// <summary>
        /// Zero until the first read of Format, then reused for every later read on this instance.
        /// </summary>
        IntPtr id_getFormat;
        public unsafe global::Com.Google.Android.Exoplayer.Chunk.Format Format {
            get {
                if (id_getFormat == IntPtr.Zero)
                    id_getFormat = JNIEnv.GetMethodID (class_ref, "getFormat", "()Lcom/google/android/exoplayer/chunk/Format;");
                // CallObjectMethod returns a local reference; TransferLocalRef makes the returned
                // wrapper own it, so no separate DeleteLocalRef follows.
                return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Chunk.Format> (JNIEnv.CallObjectMethod (Handle, id_getFormat), JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
