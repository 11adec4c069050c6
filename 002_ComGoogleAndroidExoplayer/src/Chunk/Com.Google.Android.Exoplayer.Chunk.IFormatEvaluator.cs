/*
 * Connects the Java format-evaluator contract to C# in both directions. Managed code calls Java
 * through IFormatEvaluatorInvoker, which wraps a Java object handle, keeps a global reference to
 * that object's class and looks up each method ID on first use. Java calls managed implementations
 * through the static n_ callbacks, whose delegates the Get…Handler methods build once; the
 * connector strings in the interface's Register attributes name those handlers. Evaluate is the
 * one member that moves an array both ways, copying the Format elements out before the call and
 * back after it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Chunk
{
    /// <summary>
    /// Java FormatEvaluator objects without a managed class are wrapped in IFormatEvaluatorInvoker,
    /// named here.
    /// </summary>
    [global::Android.Runtime.Register("com/google/android/exoplayer/chunk/FormatEvaluator", "", "Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker")]
    public interface IFormatEvaluator : global::Android.Runtime.IJavaObject, global::System.IDisposable
    {
        [global::Android.Runtime.Register("disable", "()V", "GetDisableHandler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Disable();

        [global::Android.Runtime.Register("enable", "()V", "GetEnableHandler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Enable();

        /// <summary>
        /// The signature decodes as List, long, Format array, FormatEvaluator$Evaluation, returning
        /// void; the array and the Evaluation object are the only ways data can come back.
        /// </summary>
        [global::Android.Runtime.Register("evaluate", "(Ljava/util/List;J[Lcom/google/android/exoplayer/chunk/Format;Lcom/google/android/exoplayer/chunk/FormatEvaluator$Evaluation;)V", "GetEvaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_Handler:Com.Google.Android.Exoplayer.Chunk.IFormatEvaluatorInvoker, ExoPlayerBinding")]
        void Evaluate(IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, global::Com.Google.Android.Exoplayer.Chunk.Format[] p2, global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation p3);
    }

    /// <summary>
    /// DoNotGenerateAcw: no Java callable wrapper is produced for this class; it only wraps Java
    /// objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/FormatEvaluator", DoNotGenerateAcw=true)]
    internal class IFormatEvaluatorInvoker : global::Java.Lang.Object, IFormatEvaluator {
        /// <summary>
        /// Ties the invoker to the Java interface; java_class_ref reads that interface's class
        /// reference from it for the check in Validate.
        /// </summary>
        internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/chunk/FormatEvaluator", typeof (IFormatEvaluatorInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Global reference to the wrapped object's runtime class, set in the constructor and
        /// released in Dispose; every GetMethodID below uses it, so method IDs resolve on the
        /// concrete class.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Called inside the base-constructor argument list, so a handle whose object does not
        /// implement the Java interface throws InvalidCastException before any peer exists; the
        /// message names the object's actual class and the expected one.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.chunk.FormatEvaluator"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the class reference once and then zeroes the field, so a second Dispose
            // skips the delete instead of freeing the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            // Base disposal runs last, after the class reference is gone; the instance handle
            // belongs to the base class.
            base.Dispose (disposing);
        }

        public IFormatEvaluatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that lasts only for the current native
            // frame; promoting it to a global one lets later calls reuse it, and the local copy is
            // freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Static, so one delegate serves every instance; it stays null until the runtime first
        /// asks for the handler.
        /// </summary>
        static Delegate cb_disable;
#pragma warning disable 0169
        /// <summary>
        /// Reached by name through the connector string on IFormatEvaluator.Disable, not by a
        /// direct C# call; the null check makes creation happen once.
        /// </summary>
        static Delegate GetDisableHandler ()
        {
            if (cb_disable == null)
                cb_disable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disable);
            return cb_disable;
        }

        /// <summary>
        /// Entry point when Java calls disable on a managed implementation: DoNotTransfer finds the
        /// managed object for native__this without taking ownership of the JNI reference, which
        /// stays with the Java caller.
        /// </summary>
        static void n_Disable (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Disable ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the jmethodID; IntPtr.Zero means not looked up yet, so only the
        /// first Disable call pays for GetMethodID.
        /// </summary>
        IntPtr id_disable;
        public unsafe void Disable ()
        {
            if (id_disable == IntPtr.Zero)
                id_disable = JNIEnv.GetMethodID (class_ref, "disable", "()V");
            // disable takes no arguments, so the overload without a JValue array is used.
            JNIEnv.CallVoidMethod  (Handle, id_disable);
        }

        /// <summary>
        /// Enable repeats the Disable pattern for the Java enable method, signature ()V, with its
        /// own delegate and method ID.
        /// </summary>
        static Delegate cb_enable;
#pragma warning disable 0169
        static Delegate GetEnableHandler ()
        {
            if (cb_enable == null)
                cb_enable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Enable);
            return cb_enable;
        }

        static void n_Enable (IntPtr jnienv, IntPtr native__this)
        {
            Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Enable ();
        }
#pragma warning restore 0169

        IntPtr id_enable;
        public unsafe void Enable ()
        {
            if (id_enable == IntPtr.Zero)
                id_enable = JNIEnv.GetMethodID (class_ref, "enable", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_enable);
        }

        static Delegate cb_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_;
#pragma warning disable 0169
        static Delegate GetEvaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_Handler ()
        {
            // The delegate type mirrors the JNI shape: env, this, then list handle, long, array
            // handle and Evaluation handle, in signature order.
            if (cb_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_ == null)
                cb_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_Evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_);
            return cb_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_;
        }

        /// <summary>
        /// Java passes objects as raw handles; the list, array and Evaluation are converted before
        /// the managed Evaluate runs.
        /// </summary>
        static void n_Evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
        {
            Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JavaList wraps the Java list handle; DoNotTransfer leaves that reference owned by
            // the Java caller.
            IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0 = global::Android.Runtime.JavaList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
            // GetArray builds a new managed Format[] holding the Java array's elements, so slots
            // the implementation replaces in p2 are invisible to Java until the copy-back below.
            global::Com.Google.Android.Exoplayer.Chunk.Format[] p2 = (global::Com.Google.Android.Exoplayer.Chunk.Format[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Google.Android.Exoplayer.Chunk.Format));
            global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation p3 = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation> (native_p3, JniHandleOwnership.DoNotTransfer);
            __this.Evaluate (p0, p1, p2, p3);
            // Writes p2's elements back into the Java array so the Java caller sees any slots the
            // implementation changed; skipped when p2 is null.
            if (p2 != null)
                JNIEnv.CopyArray (p2, native_p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID for evaluate, resolved against class_ref on the first Evaluate call and reused
        /// afterwards.
        /// </summary>
        IntPtr id_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_;
        public unsafe void Evaluate (IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, global::Com.Google.Android.Exoplayer.Chunk.Format[] p2, global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation p3)
        {
            if (id_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_ == IntPtr.Zero)
                id_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_ = JNIEnv.GetMethodID (class_ref, "evaluate", "(Ljava/util/List;J[Lcom/google/android/exoplayer/chunk/Format;Lcom/google/android/exoplayer/chunk/FormatEvaluator$Evaluation;)V");
            // A local reference to a Java list built for p0; it is deleted right after the call so
            // it does not pile up in long-running native frames.
            IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk>.ToLocalJniHandle (p0);
            // NewArray creates a new Java array from p2's elements; Java works on that array, not
            // on the managed one.
            IntPtr native_p2 = JNIEnv.NewArray (p2);
            // Four JValue slots, one per Java parameter in signature order; for example
            // Evaluate(list, 5000, formats, eval) fills [list handle, 5000, array handle, eval
            // handle], with 5000 sent as a 64-bit long.
            JValue* __args = stackalloc JValue [4];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (native_p2);
            __args [3] = new JValue (p3);
            JNIEnv.CallVoidMethod  (Handle, id_evaluate_Ljava_util_List_JarrayLcom_google_android_exoplayer_chunk_Format_Lcom_google_android_exoplayer_chunk_FormatEvaluator_Evaluation_, __args);
            JNIEnv.DeleteLocalRef (native_p0);
            // Copies any elements Java stored into the array back into p2, then frees the local
            // array reference; when p2 is null neither step runs.
            if (p2 != null) {
                JNIEnv.CopyArray (native_p2, p2);
                JNIEnv.DeleteLocalRef (native_p2);
            }
        }

    }
}
