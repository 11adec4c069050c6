/*
 * Binds the Java DataSource interface: Open takes a DataSpec and returns a long, Read fills a byte
 * array and returns an int, and Close takes nothing. IDataSourceInvoker forwards calls to a Java
 * source. Read copies the managed buffer into a Java array, calls read, then copies the array
 * back, so bytes the Java source wrote land in the caller's buffer. The handler and n_ methods
 * serve the reverse path, where Java reads from a managed source and the managed buffer contents
 * are copied back into the Java caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/DataSource", "", "Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker")]
	public interface IDataSource : IJavaObject
	{
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		void Close ();

		/// <summary>
		/// "(L.../DataSpec;)J" takes a DataSpec and returns a Java long.
		/// </summary>
		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		long Open (DataSpec dataSpec);

		/// <summary>
		/// "([BII)I" takes buffer, offset and readLength; the int result is whatever the Java read
		/// returns.
		/// </summary>
		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		int Read (byte[] buffer, int offset, int readLength);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/DataSource", DoNotGenerateAcw=true)]
	internal class IDataSourceInvoker : global::Java.Lang.Object, IDataSource {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/DataSource", typeof (IDataSourceInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.DataSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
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
			Com.Google.Android.Exoplayer.Upstream.IDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long>) n_Open_Lcom_google_android_exoplayer_upstream_DataSpec_);
			return cb_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
		}

		static long n_Open_Lcom_google_android_exoplayer_upstream_DataSpec_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSpec)
		{
			Com.Google.Android.Exoplayer.Upstream.IDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			DataSpec dataSpec = global::Java.Lang.Object.GetObject<DataSpec> (native_dataSpec, JniHandleOwnership.DoNotTransfer);
			// The managed long is returned to Java unchanged.
			return __this.Open (dataSpec);
		}
#pragma warning restore 0169

		IntPtr id_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
		public unsafe long Open (DataSpec dataSpec)
		{
			if (id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ == IntPtr.Zero)
				id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ = JNIEnv.GetMethodID (class_ref, "open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataSpec);
			return JNIEnv.CallLongMethod (Handle, id_open_Lcom_google_android_exoplayer_upstream_DataSpec_, __args);
		}

		static Delegate cb_read_arrayBII;
#pragma warning disable 0169
		static Delegate GetRead_arrayBIIHandler ()
		{
			if (cb_read_arrayBII == null)
				cb_read_arrayBII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_Read_arrayBII);
			return cb_read_arrayBII;
		}

		static int n_Read_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int offset, int readLength)
		{
			Com.Google.Android.Exoplayer.Upstream.IDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed source writes into a managed copy of the array, so the copy-back below
			// is what delivers the data to the Java caller; the return value is passed on after
			// it.
			int __ret = __this.Read (buffer, offset, readLength);
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_read_arrayBII;
		public unsafe int Read (byte[] buffer, int offset, int readLength)
		{
			if (id_read_arrayBII == IntPtr.Zero)
				id_read_arrayBII = JNIEnv.GetMethodID (class_ref, "read", "([BII)I");
			// With a 16-byte buffer, offset 4 and readLength 8, all 16 bytes go to Java and all 16
			// are copied back after the call, not only the slice from index 4 to 11.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_buffer);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (readLength);
			int __ret = JNIEnv.CallIntMethod (Handle, id_read_arrayBII, __args);
			if (buffer != null) {
				// Without this copy, the caller's buffer would never receive the data read on the
				// Java side.
				JNIEnv.CopyArray (native_buffer, buffer);
				JNIEnv.DeleteLocalRef (native_buffer);
			}
			return __ret;
		}

	}
}
