using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream {
	
	[Register ("com/google/android/exoplayer/upstream/UriDataSource", "", "Com.Google.Android.Exoplayer.Upstream.IUriDataSourceInvoker")]
	public interface IUriDataSource : IDataSource
	{
		string Uri {
			// The getter is bound to Java getUri and returns a String.
			[Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler:Com.Google.Android.Exoplayer.Upstream.IUriDataSourceInvoker, ExoPlayerBinding")]
			get;
		}
	}
}
