/*
 * Binds the Java UriDataSource interface, an IDataSource that also exposes a string Uri.
 * IUriDataSourceInvoker forwards Uri, Close, Open and Read to a Java object through method IDs
 * cached on first use, but it supplies a handler and n_ callback only for Uri. Java calls to
 * close, open and read on a managed implementation go through the handlers named on IDataSource.
 * Read copies its buffer to Java and back, so data the Java source writes reaches the caller's
 * array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	
	[Register ("com/google/android/exoplayer/upstream/UriDataSource", "", "Com.Google.Android.Exoplayer.Upstream.IUriDataSourceInvoker")]
	public interface IUriDataSource : IDataSource
	{
		/// <summary>
		/// "()Ljava/lang/String;" takes no arguments and returns a java.lang.String.
		/// </summary>
		string Uri {
			[Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler:Com.Google.Android.Exoplayer.Upstream.IUriDataSourceInvoker, ExoPlayerBinding")]
			get;
		}
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/UriDataSource", DoNotGenerateAcw=true)]
	internal class IUriDataSourceInvoker : global::Java.Lang.Object, IUriDataSource {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/UriDataSource", typeof (IUriDataSourceInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference, used by the getUri lookup and by the three inherited methods.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.UriDataSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUriDataSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getUri;
#pragma warning disable 0169
		static Delegate GetGetUriHandler ()
		{
			if (cb_getUri == null)
				cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
			return cb_getUri;
		}

		static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.IUriDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IUriDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new local reference from the managed Uri and returns it to Java
			// as the result.
			return JNIEnv.NewString (__this.Uri);
		}
#pragma warning restore 0169

		IntPtr id_getUri;
		public unsafe string Uri {
			get {
				if (id_getUri == IntPtr.Zero)
					id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Ljava/lang/String;");
				// The string reference returned by getUri is read and taken over
				// (TransferLocalRef), so no separate delete is needed.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// Outbound only: close is called on the wrapped Java object.
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		IntPtr id_open_Lcom_google_android_exoplayer_upstream_DataSpec_;
		public unsafe long Open (DataSpec dataSpec)
		{
			if (id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ == IntPtr.Zero)
				id_open_Lcom_google_android_exoplayer_upstream_DataSpec_ = JNIEnv.GetMethodID (class_ref, "open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataSpec);
			return JNIEnv.CallLongMethod (Handle, id_open_Lcom_google_android_exoplayer_upstream_DataSpec_, __args);
		}

		IntPtr id_read_arrayBII;
		public unsafe int Read (byte[] buffer, int offset, int readLength)
		{
			if (id_read_arrayBII == IntPtr.Zero)
				id_read_arrayBII = JNIEnv.GetMethodID (class_ref, "read", "([BII)I");
			// The whole buffer is copied to a new Java array for the call and copied back
			// afterwards, which is how bytes read on the Java side reach the caller.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_buffer);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (readLength);
			int __ret = JNIEnv.CallIntMethod (Handle, id_read_arrayBII, __args);
			if (buffer != null) {
				JNIEnv.CopyArray (native_buffer, buffer);
				JNIEnv.DeleteLocalRef (native_buffer);
			}
			return __ret;
		}

	}
}
