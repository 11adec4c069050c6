using System;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;

namespace Com.Google.Android.Exoplayer.Extractor.Webm {
	/// <summary>
	/// Being internal keeps this interface out of the assembly's public surface while it stays
	/// registered for Java.
	/// </summary>
	[Register ("com/google/android/exoplayer/extractor/webm/EbmlReaderOutput", "", "Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker")]
	internal interface IEbmlReaderOutput : IJavaObject {

		[Register ("endMasterElement", "(I)V", "GetEndMasterElement_IHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void EndMasterElement (int id);

		[Register ("integerElement", "(IJ)V", "GetIntegerElement_IJHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void IntegerElement (int id, long value);

		/// <summary>
		/// Per "(IJJ)V", id is an int while contentPosition and contentSize are longs.
		/// </summary>
		[Register ("startMasterElement", "(IJJ)V", "GetStartMasterElement_IJJHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void StartMasterElement (int id, long contentPosition, long contentSize);

		[Register ("floatElement", "(ID)V", "GetFloatElement_IDHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void FloatElement (int id, double value);

		[Register ("stringElement", "(ILjava/lang/String;)V", "GetStringElement_ILjava_lang_String_Handler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void StringElement (int id, string value);

		/// <summary>
		/// The descriptor order is int, int, ExtractorInput. Swapping the two int parameters in C#
		/// would still match the signature but bind them to the wrong values.
		/// </summary>
		[Register ("binaryElement", "(IILcom/google/android/exoplayer/extractor/ExtractorInput;)V", "GetBinaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_Handler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void BinaryElement (int id, int contentsSize, IExtractorInput input);

		/// <summary>
		/// This is the only member here that returns a value: an int for the given id.
		/// </summary>
		[Register ("getElementType", "(I)I", "GetGetElementType_IHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		int GetElementType (int id);
	}
}
