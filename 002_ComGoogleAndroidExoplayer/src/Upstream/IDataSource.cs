using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/DataSource", "", "Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker")]
	public interface IDataSource : IJavaObject
	{
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		void Close ();

		/// <summary>
		/// Open returns a long, per the trailing "J" in the descriptor.
		/// </summary>
		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		long Open (DataSpec dataSpec);

		/// <summary>
		/// Read returns an int per "([BII)I", unlike IDataSink.Write, which returns nothing.
		/// </summary>
		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IDataSourceInvoker, ExoPlayerBinding")]
		int Read (byte[] buffer, int offset, int readLength);
	}
}
