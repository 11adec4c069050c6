using Android.Runtime;
using Java.Security;

namespace Com.Google.Android.Exoplayer.Upstream {
	/// <summary>
	/// Extends ITransferListener, so implementers must also supply the three transfer callbacks.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/BandwidthMeter", "", "Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterInvoker")]
	public interface IBandwidthMeter : ITransferListener
	{
		long BitrateEstimate {
			[Register ("getBitrateEstimate", "()J", "GetGetBitrateEstimateHandler:Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterInvoker, ExoPlayerBinding")]
			get;
		}
	}
}
