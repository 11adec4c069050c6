using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;

namespace Com.Google.Android.Exoplayer.Extractor {
	/// <summary>
	/// Binds the Java ExtractorOutput interface. The third argument names the invoker type that
	/// wraps Java objects implementing it.
	/// </summary>
	[Register ("com/google/android/exoplayer/extractor/ExtractorOutput", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker")]
	public interface IExtractorOutput : IJavaObject
	{
		[Register ("drmInitData", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V", "GetDrmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void DrmInitData (global::Com.Google.Android.Exoplayer.Drm.DrmInitData drmInitData);

		[Register ("endTracks", "()V", "GetEndTracksHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void EndTracks ();

		[Register ("seekMap", "(Lcom/google/android/exoplayer/extractor/SeekMap;)V", "GetSeekMap_Lcom_google_android_exoplayer_extractor_SeekMap_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void SeekMap (ISeekMap seekMap);

		/// <summary>
		/// The descriptor "(I)..." takes one int. Changing the C# parameter type also means
		/// changing this signature and the handler name.
		/// </summary>
		[Register ("track", "(I)Lcom/google/android/exoplayer/extractor/TrackOutput;", "GetTrack_IHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		ITrackOutput Track (int id);
	}
}
