using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream {
	/// <summary>
	/// This is the base of IBandwidthMeter, so changes here alter what every bandwidth meter must
	/// implement.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/TransferListener", "", "Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker")]
	public interface ITransferListener : IJavaObject
	{
		/// <summary>
		/// Receives the count as an int, per "(I)V".
		/// </summary>
		[Register ("onBytesTransferred", "(I)V", "GetOnBytesTransferred_IHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnBytesTransferred (int bytesTransferred);

		[Register ("onTransferEnd", "()V", "GetOnTransferEndHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnTransferEnd ();

		[Register ("onTransferStart", "()V", "GetOnTransferStartHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnTransferStart ();
	}
}
