using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Extractor
{
	[Register ("com/google/android/exoplayer/extractor/SeekMap", "", "Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker")]
	public interface ISeekMap : IJavaObject
	{
		bool IsSeekable {
			// The attribute sits on the getter because Java exposes isSeekable as a method.
			[Register ("isSeekable", "()Z", "GetIsSeekableHandler:Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// Takes a long timeUs and returns a long, per "(J)J".
		/// </summary>
		[Register ("getPosition", "(J)J", "GetGetPosition_JHandler:Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker, ExoPlayerBinding")]
		long GetPosition (long timeUs);
	}
}
