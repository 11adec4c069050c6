/*
 * Binds the Java HttpDataSource interface, a UriDataSource that adds request properties and
 * response headers. IHttpDataSourceInvoker wraps a Java HTTP source: it validates the object,
 * keeps its class as a global reference and reaches each member through a method ID looked up on
 * first use. SetRequestProperty, ClearRequestProperty and ClearAllRequestProperties pass strings
 * as short-lived java.lang.String local references. ResponseHeaders converts a java.util.Map into
 * IDictionary<string, IList<string>>, and Read copies its buffer to Java and back. Close, Open and
 * Read are declared again with new, so a managed implementation gets its callbacks from this
 * invoker's handlers. Uri is implemented here for outbound calls only; its handler comes from
 * IUriDataSource.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Util;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {

	/// <summary>
	/// Extends IUriDataSource, so every HTTP source is also a URI data source and an IDataSource.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/HttpDataSource", "", "Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker")]
	public interface IHttpDataSource : IUriDataSource
	{
		/// <summary>
		/// "()Ljava/util/Map;": the Java map is presented as a dictionary from string keys to lists
		/// of strings.
		/// </summary>
		System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> ResponseHeaders {
			[Register ("getResponseHeaders", "()Ljava/util/Map;", "GetGetResponseHeadersHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// "()V" takes no arguments; the binding only forwards the call.
		/// </summary>
		[Register ("clearAllRequestProperties", "()V", "GetClearAllRequestPropertiesHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void ClearAllRequestProperties ();

		/// <summary>
		/// "(Ljava/lang/String;)V" takes one string, name.
		/// </summary>
		[Register ("clearRequestProperty", "(Ljava/lang/String;)V", "GetClearRequestProperty_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void ClearRequestProperty (string name);

		/// <summary>
		/// The new modifier hides IDataSource.Close so that this Register, whose connector points
		/// at IHttpDataSourceInvoker, applies to HTTP implementations; the Java name and signature
		/// stay the same.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new void Close ();

		/// <summary>
		/// Same reason as Close: the Java name and signature are unchanged, and only the connector
		/// differs.
		/// </summary>
		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new long Open (DataSpec dataSpec);

		/// <summary>
		/// Hidden and registered again in the same way as Open and Close.
		/// </summary>
		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new int Read (byte[] buffer, int offset, int readLength);

		/// <summary>
		/// "(Ljava/lang/String;Ljava/lang/String;)V" takes name, then value, and returns nothing.
		/// </summary>
		[Register ("setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetRequestProperty_Ljava_lang_String_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void SetRequestProperty (string name, string value);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/HttpDataSource", DoNotGenerateAcw=true)]
	internal class IHttpDataSourceInvoker : global::Java.Lang.Object, IHttpDataSource {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/HttpDataSource", typeof (IHttpDataSourceInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference shared by every method lookup in this wrapper, including getUri.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.HttpDataSource"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHttpDataSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getResponseHeaders;
#pragma warning disable 0169
		static Delegate GetGetResponseHeadersHandler ()
		{
			if (cb_getResponseHeaders == null)
				cb_getResponseHeaders = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseHeaders);
			return cb_getResponseHeaders;
		}

		static IntPtr n_GetResponseHeaders (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed dictionary into a local reference to a Java map,
			// which Java receives as the return value.
			return global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.ToLocalJniHandle (__this.ResponseHeaders);
		}
#pragma warning restore 0169

		IntPtr id_getResponseHeaders;
		public unsafe System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> ResponseHeaders {
			get {
				if (id_getResponseHeaders == IntPtr.Zero)
					id_getResponseHeaders = JNIEnv.GetMethodID (class_ref, "getResponseHeaders", "()Ljava/util/Map;");
				// The map reference returned by getResponseHeaders is handed over with
				// TransferLocalRef, so the dictionary owns it.
				return global::Android.Runtime.JavaDictionary<string, System.Collections.Generic.IList<string>>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getResponseHeaders), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_clearAllRequestProperties;
#pragma warning disable 0169
		static Delegate GetClearAllRequestPropertiesHandler ()
		{
			if (cb_clearAllRequestProperties == null)
				cb_clearAllRequestProperties = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearAllRequestProperties);
			return cb_clearAllRequestProperties;
		}

		static void n_ClearAllRequestProperties (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearAllRequestProperties ();
		}
#pragma warning restore 0169

		IntPtr id_clearAllRequestProperties;
		public unsafe void ClearAllRequestProperties ()
		{
			if (id_clearAllRequestProperties == IntPtr.Zero)
				id_clearAllRequestProperties = JNIEnv.GetMethodID (class_ref, "clearAllRequestProperties", "()V");
			// No arguments, so only the handle and the cached ID are passed.
			JNIEnv.CallVoidMethod  (Handle, id_clearAllRequestProperties);
		}

		static Delegate cb_clearRequestProperty_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetClearRequestProperty_Ljava_lang_String_Handler ()
		{
			if (cb_clearRequestProperty_Ljava_lang_String_ == null)
				cb_clearRequestProperty_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearRequestProperty_Ljava_lang_String_);
			return cb_clearRequestProperty_Ljava_lang_String_;
		}

		static void n_ClearRequestProperty_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// name is read from a reference borrowed from the caller.
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.ClearRequestProperty (name);
		}
#pragma warning restore 0169

		IntPtr id_clearRequestProperty_Ljava_lang_String_;
		public unsafe void ClearRequestProperty (string name)
		{
			if (id_clearRequestProperty_Ljava_lang_String_ == IntPtr.Zero)
				id_clearRequestProperty_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "clearRequestProperty", "(Ljava/lang/String;)V");
			// The local string reference has to outlive the call, so it is deleted only after
			// CallVoidMethod.
			IntPtr native_name = JNIEnv.NewString (name);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_name);
			JNIEnv.CallVoidMethod  (Handle, id_clearRequestProperty_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_name);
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
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed source fills a managed copy of the Java array; the copy-back below
			// delivers those bytes before the count is returned.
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
			// The whole buffer is copied into a new Java array, whatever offset and readLength
			// are.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_buffer);
			__args [1] = new JValue (offset);
			__args [2] = new JValue (readLength);
			int __ret = JNIEnv.CallIntMethod (Handle, id_read_arrayBII, __args);
			if (buffer != null) {
				// Copies what Java read back into the caller's managed buffer, then frees the
				// array reference; both steps are skipped for a null buffer.
				JNIEnv.CopyArray (native_buffer, buffer);
				JNIEnv.DeleteLocalRef (native_buffer);
			}
			return __ret;
		}

		static Delegate cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRequestProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetRequestProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SetRequestProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_value)
		{
			Com.Google.Android.Exoplayer.Upstream.IHttpDataSource __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IHttpDataSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are read from references borrowed from the Java caller.
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SetRequestProperty (name, value);
		}
#pragma warning restore 0169

		IntPtr id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void SetRequestProperty (string name, string value)
		{
			if (id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two local references are created before the call and both are deleted after it,
			// because deleting either one earlier would hand Java a freed reference.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_name);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod  (Handle, id_setRequestProperty_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// Uri is declared on IUriDataSource; this class calls getUri outbound only and has no
		/// handler of its own for it.
		/// </summary>
		IntPtr id_getUri;
		public unsafe string Uri {
			get {
				if (id_getUri == IntPtr.Zero)
					id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Ljava/lang/String;");
				// The returned java.lang.String is read into a managed string, and its local
				// reference is taken over (TransferLocalRef).
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
