/*
 * Lets managed code hold a Java object implementing ChunkSource and call it through IChunkSource,
 * and supplies the native callbacks through which Java reaches a managed IChunkSource
 * implementation. Construction first checks the handle's class, then caches a global reference to
 * the object's runtime class. Each outgoing method looks up its Java method ID in that class on
 * first use and stores it in a per-instance field before calling through JNIEnv. Each incoming
 * path goes the other way: a lazily created static delegate wraps an n_ method, which wraps the
 * raw handles without taking ownership and forwards to the managed implementation. Dispose
 * releases the cached class reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Chunk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/interface[@name='ChunkSource']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/ChunkSource", DoNotGenerateAcw=true)]
	internal class IChunkSourceInvoker : global::Java.Lang.Object, IChunkSource {
		/// <summary>
		/// Names the ChunkSource interface itself, which Validate checks handles against; the
		/// method lookups instead use the per-instance class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/chunk/ChunkSource", typeof (IChunkSourceInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this instance's own runtime class rather than the interface: class_ref, the
		/// class that actually implements ChunkSource and that the method lookups below use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, set in the
		/// constructor and deleted in Dispose. Every GetMethodID call below resolves through it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves the handle to an IChunkSource through the binding runtime, which chooses the
		/// managed type; transfer decides who owns the reference passed in.
		/// </summary>
		public static IChunkSource GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChunkSource> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle whose object does not implement
		/// ChunkSource fails with InvalidCastException before the base wrapper takes the handle.
		/// The message names the object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.chunk.ChunkSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset to zero keep a repeated Dispose from deleting the
			// global reference twice. base.Dispose then releases the object handle itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChunkSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame. Promoting it to a global reference lets class_ref outlive the constructor,
			// and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so it is shared by all instances; the handler below creates it on first request
		/// and reuses it afterward.
		/// </summary>
		static Delegate cb_getTrackInfo;
#pragma warning disable 0169
		static Delegate GetGetTrackInfoHandler ()
		{
			// CreateDelegate wraps n_GetTrackInfo in a delegate suitable for registration as a
			// Java native method, with the runtime's exception handling around the call.
			if (cb_getTrackInfo == null)
				cb_getTrackInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackInfo);
			return cb_getTrackInfo;
		}

		static IntPtr n_GetTrackInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming handle belongs to the Java caller. The result
			// goes back as a new local reference that the Java side then owns.
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackInfo);
		}
#pragma warning restore 0169

		IntPtr id_getTrackInfo;
		public unsafe Com.Google.Android.Exoplayer.TrackInfo TrackInfo {
			get {
				// The method ID is looked up once per instance on first read and cached. Each read
				// still calls Java, and TransferLocalRef hands the returned local reference to the
				// wrapper.
				if (id_getTrackInfo == IntPtr.Zero)
					id_getTrackInfo = JNIEnv.GetMethodID (class_ref, "getTrackInfo", "()Lcom/google/android/exoplayer/TrackInfo;");
				return global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.TrackInfo> (JNIEnv.CallObjectMethod (Handle, id_getTrackInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_continueBuffering_J;
#pragma warning disable 0169
		static Delegate GetContinueBuffering_JHandler ()
		{
			if (cb_continueBuffering_J == null)
				cb_continueBuffering_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_ContinueBuffering_J);
			return cb_continueBuffering_J;
		}

		static void n_ContinueBuffering_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ContinueBuffering (p0);
		}
#pragma warning restore 0169

		IntPtr id_continueBuffering_J;
		public unsafe void ContinueBuffering (long p0)
		{
			if (id_continueBuffering_J == IntPtr.Zero)
				id_continueBuffering_J = JNIEnv.GetMethodID (class_ref, "continueBuffering", "(J)V");
			// Stack-allocated argument array that is released when the method returns; p0 is
			// passed as a Java long, matching the (J)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_continueBuffering_J, __args);
		}

		static Delegate cb_disable_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetDisable_Ljava_util_List_Handler ()
		{
			if (cb_disable_Ljava_util_List_ == null)
				cb_disable_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Disable_Ljava_util_List_);
			return cb_disable_Ljava_util_List_;
		}

		static void n_Disable_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list without taking ownership. The managed implementation receives a
			// list backed by the Java one rather than a copy.
			global::System.Collections.Generic.IList<Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0 = global::Android.Runtime.JavaList<Com.Google.Android.Exoplayer.Chunk.MediaChunk>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Disable (p0);
		}
#pragma warning restore 0169

		IntPtr id_disable_Ljava_util_List_;
		public unsafe void Disable (global::System.Collections.Generic.IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0)
		{
			if (id_disable_Ljava_util_List_ == IntPtr.Zero)
				id_disable_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "disable", "(Ljava/util/List;)V");
			// Temporary local reference for the list, deleted only after the Java call has
			// returned, because Java reads it during the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Google.Android.Exoplayer.Chunk.MediaChunk>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_disable_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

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
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Enable ();
		}
#pragma warning restore 0169

		IntPtr id_enable;
		public unsafe void Enable ()
		{
			if (id_enable == IntPtr.Zero)
				id_enable = JNIEnv.GetMethodID (class_ref, "enable", "()V");
			// The overload without an argument array matches the ()V signature.
			JNIEnv.CallVoidMethod  (Handle, id_enable);
		}

		static Delegate cb_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_;
#pragma warning disable 0169
		static Delegate GetGetChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_Handler ()
		{
			if (cb_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_ == null)
				cb_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long, IntPtr>) n_GetChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_);
			return cb_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_;
		}

		static void n_GetChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2, IntPtr native_p3)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0 = global::Android.Runtime.JavaList<Com.Google.Android.Exoplayer.Chunk.MediaChunk>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The holder is wrapped as the same Java object, so whatever the managed
			// implementation stores in it is visible to the Java caller after return.
			Com.Google.Android.Exoplayer.Chunk.ChunkOperationHolder p3 = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.ChunkOperationHolder> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.GetChunkOperation (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_;
		public unsafe void GetChunkOperation (global::System.Collections.Generic.IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, long p2, global::Com.Google.Android.Exoplayer.Chunk.ChunkOperationHolder p3)
		{
			if (id_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_ == IntPtr.Zero)
				id_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_ = JNIEnv.GetMethodID (class_ref, "getChunkOperation", "(Ljava/util/List;JJLcom/google/android/exoplayer/chunk/ChunkOperationHolder;)V");
			// The list is converted to a local reference that is deleted after the call. The two
			// longs follow it in signature order, and the holder is passed as its own handle.
			IntPtr native_p0 = global::Android.Runtime.JavaList<Com.Google.Android.Exoplayer.Chunk.MediaChunk>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// JValue takes the holder's handle, or a null reference when p3 is null.
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_getChunkOperation_Ljava_util_List_JJLcom_google_android_exoplayer_chunk_ChunkOperationHolder_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_;
#pragma warning disable 0169
		static Delegate GetGetMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_Handler ()
		{
			if (cb_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_ == null)
				cb_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_);
			return cb_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_;
		}

		static void n_GetMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MediaFormat is wrapped without ownership, since Java still owns the reference it
			// passed.
			Com.Google.Android.Exoplayer.MediaFormat p0 = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.MediaFormat> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetMaxVideoDimensions (p0);
		}
#pragma warning restore 0169

		IntPtr id_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_;
		public unsafe void GetMaxVideoDimensions (global::Com.Google.Android.Exoplayer.MediaFormat p0)
		{
			if (id_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_ == IntPtr.Zero)
				id_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_ = JNIEnv.GetMethodID (class_ref, "getMaxVideoDimensions", "(Lcom/google/android/exoplayer/MediaFormat;)V");
			JValue* __args = stackalloc JValue [1];
			// Same pattern as the holder: the object's handle goes in, or null for a null format.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_getMaxVideoDimensions_Lcom_google_android_exoplayer_MediaFormat_, __args);
		}

		static Delegate cb_maybeThrowError;
#pragma warning disable 0169
		static Delegate GetMaybeThrowErrorHandler ()
		{
			if (cb_maybeThrowError == null)
				cb_maybeThrowError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_MaybeThrowError);
			return cb_maybeThrowError;
		}

		static void n_MaybeThrowError (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An exception thrown by the managed implementation is handled by the wrapper delegate
			// from CreateDelegate rather than unwinding into Java frames.
			__this.MaybeThrowError ();
		}
#pragma warning restore 0169

		IntPtr id_maybeThrowError;
		public unsafe void MaybeThrowError ()
		{
			if (id_maybeThrowError == IntPtr.Zero)
				id_maybeThrowError = JNIEnv.GetMethodID (class_ref, "maybeThrowError", "()V");
			// If the Java method throws, the JNIEnv call raises it as a managed exception in the
			// caller.
			JNIEnv.CallVoidMethod  (Handle, id_maybeThrowError);
		}

		static Delegate cb_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_;
#pragma warning disable 0169
		static Delegate GetOnChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_Handler ()
		{
			if (cb_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_ == null)
				cb_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_);
			return cb_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_;
		}

		static void n_OnChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The chunk is wrapped without ownership, because the reference belongs to the Java
			// caller.
			Com.Google.Android.Exoplayer.Chunk.Chunk p0 = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.Chunk> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChunkLoadCompleted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_;
		public unsafe void OnChunkLoadCompleted (global::Com.Google.Android.Exoplayer.Chunk.Chunk p0)
		{
			if (id_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_ == IntPtr.Zero)
				id_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_ = JNIEnv.GetMethodID (class_ref, "onChunkLoadCompleted", "(Lcom/google/android/exoplayer/chunk/Chunk;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onChunkLoadCompleted_Lcom_google_android_exoplayer_chunk_Chunk_, __args);
		}

		static Delegate cb_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_Handler ()
		{
			if (cb_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_ == null)
				cb_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_);
			return cb_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_;
		}

		static void n_OnChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Com.Google.Android.Exoplayer.Chunk.IChunkSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.IChunkSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Google.Android.Exoplayer.Chunk.Chunk p0 = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.Chunk> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The exception argument is wrapped the same way; a null handle gives a null
			// Exception.
			Java.Lang.Exception p1 = global::Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnChunkLoadError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_;
		public unsafe void OnChunkLoadError (global::Com.Google.Android.Exoplayer.Chunk.Chunk p0, global::Java.Lang.Exception p1)
		{
			if (id_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onChunkLoadError", "(Lcom/google/android/exoplayer/chunk/Chunk;Ljava/lang/Exception;)V");
			// Two slots in signature order, chunk first and then the exception, each passed as its
			// handle or as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onChunkLoadError_Lcom_google_android_exoplayer_chunk_Chunk_Ljava_lang_Exception_, __args);
		}

	}

}
