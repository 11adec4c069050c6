/*
 * Binds the Java DataSink interface: Open takes a DataSpec and returns a DataSink, Write passes a
 * byte array with an offset and length, and Close takes nothing. IDataSinkInvoker forwards these
 * calls to a Java sink over JNI; for each write it copies the managed buffer into a Java array and
 * copies it back afterwards. The handler and n_ methods let a managed sink receive calls from
 * Java. Open's result is wrapped as IDataSink, which takes over the returned local reference, so
 * calls can continue on whatever object Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/DataSink", "", "Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker")]
	public interface IDataSink : IJavaObject
	{
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		void Close ();

		/// <summary>
		/// Returns a DataSink object (signature "...;)L.../DataSink;"), which surfaces as
		/// IDataSink.
		/// </summary>
		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)Lcom/google/android/exoplayer/upstream/DataSink;", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		IDataSink Open (DataSpec dataSpec);

		/// <summary>
		/// "([BII)V" takes a byte array, an int offset and an int length, and returns nothing.
		/// </summary>
		[Register ("write", "([BII)V", "GetWrite_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		void Write (byte[] buffer, int offset, int length);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/DataSink", DoNotGenerateAcw=true)]
	internal class IDataSinkInvoker : global::Java.Lang.Object, IDataSink {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/DataSink", typeof (IDataSinkInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the sink's class; each of the three method IDs is resolved against
		/// it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.DataSink"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataSinkInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.IDataSink __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Close takes nothing and returns nothing, so the callback only forwards.
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		static Delegate cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
#pragma warning disable 0169
		static Delegate GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler ()
		{
			if (cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_ == null)
				cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Open_Lcom_google_android_exoplayer_upstream_DataSpec_);
			return cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
		}

		static IntPtr n_Open_Lcom_google_android_exoplayer_upstream_DataSpec_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSpec)
		{
			Com.Google.Android.Exoplayer.Upstream.IDataSink __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DataSpec dataSpec = global::Java.Lang.Object.GetObject<DataSpec> (native_dataSpec, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference that is returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.Open (dataSpec));
		}
#pragma warning restore 0169

		IntPtr id_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
		public unsafe IDataSink Open (DataSpec dataSpec)
		{
			if (id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ == IntPtr.Zero)
				id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ = JNIEnv.GetMethodID (class_ref, "open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)Lcom/google/android/exoplayer/upstream/DataSink;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataSpec);
			// TransferLocalRef hands the reference returned by open to the new IDataSink wrapper.
			return global::Java.Lang.Object.GetObject<IDataSink> (JNIEnv.CallObjectMethod (Handle, id_open_Lcom_google_android_exoplayer_upstream_DataSpec_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_write_arrayBII;
#pragma warning disable 0169
		static Delegate GetWrite_arrayBIIHandler ()
		{
			if (cb_write_arrayBII == null)
				cb_write_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Write_arrayBII);
			return cb_write_arrayBII;
		}

		static void n_Write_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int offset, int length)
		{
			Com.Google.Android.Exoplayer.Upstream.IDataSink __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a managed byte[] for the call; afterwards the managed
			// contents are copied back, so Java sees any changes the managed sink made.
			byte[] buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Write (buffer, offset, length);
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
		}
#pragma warning restore 0169

		IntPtr id_write_arrayBII;
		public unsafe void Write (byte[] buffer, int offset, int length)
		{
			if (id_write_arrayBII == IntPtr.Zero)
				id_write_arrayBII = JNIEnv.GetMethodID (class_ref, "write", "([BII)V");
			// The Java array created by NewArray exists only for this call. offset and length are
			// passed on, not applied here, so the whole buffer is copied.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_buffer);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (length);
			JNIEnv.CallVoidMethod  (Handle, id_write_arrayBII, __args);
			// The copy-back and the release of the local reference run only for a non-null buffer.
			if (buffer != null) {
				JNIEnv.CopyArray (native_buffer, buffer);
				JNIEnv.DeleteLocalRef (native_buffer);
			}
		}

	}
}
