using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/DataSink", "", "Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker")]
	public interface IDataSink : IJavaObject
	{
		[Register ("close", "()V", "GetCloseHandler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		void Close ();

		/// <summary>
		/// Per the descriptor, Open returns a DataSink rather than void, so implementations must
		/// return an IDataSink.
		/// </summary>
		[Register ("open", "(Lcom/google/android/exoplayer/upstream/DataSpec;)Lcom/google/android/exoplayer/upstream/DataSink;", "GetOpen_Lcom_google_android_exoplayer_upstream_DataSpec_Handler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		IDataSink Open (DataSpec dataSpec);

		/// <summary>
		/// "([BII)V" is a byte array, then offset and length.
		/// </summary>
		[Register ("write", "([BII)V", "GetWrite_arrayBIIHandler:Com.Google.Android.Exoplayer.Upstream.IDataSinkInvoker, ExoPlayerBinding")]
		void Write (byte[] buffer, int offset, int length);
	}
}
