using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Util;

namespace Com.Google.Android.Exoplayer.Upstream {

	/// <summary>
	/// Inherits IDataSource through IUriDataSource, so Uri is part of this contract too.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/HttpDataSource", "", "Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker")]
	public interface IHttpDataSource : IUriDataSource
	{
		/// <summary>
		/// A Java Map of String to List is surfaced as IDictionary&lt;string,
		/// IList&lt;string&gt;&gt;, so each header name can hold several values.
		/// </summary>
		System.Collections.Generic.IDictionary<string, System.Collections.Generic.IList<string>> ResponseHeaders {
			[Register ("getResponseHeaders", "()Ljava/util/Map;", "GetGetResponseHeadersHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
			get;
		}

		[Register ("clearAllRequestProperties", "()V", "GetClearAllRequestPropertiesHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void ClearAllRequestProperties ();

		[Register ("clearRequestProperty", "(Ljava/lang/String;)V", "GetClearRequestProperty_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void ClearRequestProperty (string name);

		/// <summary>
		/// "new" hides the inherited Close, Open and Read so that they register against
		/// IHttpDataSourceInvoker. The Java names and descriptors stay identical to IDataSource.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new void Close ();

		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new long Open (DataSpec dataSpec);

		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		new int Read (byte[] buffer, int offset, int readLength);

		/// <summary>
		/// Takes two strings, name then value. ClearRequestProperty takes only the name.
		/// </summary>
		[Register ("setRequestProperty", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetRequestProperty_Ljava_lang_String_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Upstream.IHttpDataSourceInvoker, ExoPlayerBinding")]
		void SetRequestProperty (string name, string value);
	}
}
