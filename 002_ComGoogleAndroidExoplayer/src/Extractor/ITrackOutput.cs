using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;
using Com.Google.Android.Exoplayer.Util;

namespace Com.Google.Android.Exoplayer.Extractor {
	[Register ("com/google/android/exoplayer/extractor/TrackOutput", "", "Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker")]
	public interface ITrackOutput : IJavaObject
	{
		/// <summary>
		/// Both SampleData overloads share the Java name "sampleData". Only the JNI signature and
		/// the handler name tell them apart, so each must stay unique.
		/// </summary>
		[Register ("sampleData", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;IZ)I", "GetSampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		int SampleData (IExtractorInput input, int length, bool allowEndOfInput);

		[Register ("sampleData", "(Lcom/google/android/exoplayer/util/ParsableByteArray;I)V", "GetSampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_IHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void SampleData (ParsableByteArray data, int length);

		/// <summary>
		/// Parameter order must follow "(JIII[B)V": a long, three ints, then the byte array.
		/// </summary>
		[Register ("sampleMetadata", "(JIII[B)V", "GetSampleMetadata_JIIIarrayBHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void SampleMetadata (long timeUs, int flags, int size, int offset, byte[] encryptionKey);

		[Register ("format", "(Lcom/google/android/exoplayer/MediaFormat;)V", "GetFormat_Lcom_google_android_exoplayer_MediaFormat_Handler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void Format (MediaFormat format);
	}
}
