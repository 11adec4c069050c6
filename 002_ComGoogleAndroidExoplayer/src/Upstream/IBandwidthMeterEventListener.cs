using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/BandwidthMeter$EventListener", "", "Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListenerInvoker")]
	public interface IBandwidthMeterEventListener : IJavaObject
	{
		/// <summary>
		/// Per "(IJJ)V", elapsedMs is an int while bytes and bitrate are longs. Keep that order.
		/// </summary>
		[Register ("onBandwidthSample", "(IJJ)V", "GetOnBandwidthSample_IJJHandler:Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListenerInvoker, ExoPlayerBinding")]
		void OnBandwidthSample (int elapsedMs, long bytes, long bitrate);
	}
}
