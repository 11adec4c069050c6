using System;
using Android.Runtime;
using Java.IO;

namespace Com.Google.Android.Exoplayer.Text {

	[Register ("com/google/android/exoplayer/text/SubtitleParser", "", "Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker")]
	public interface ISubtitleParser : IJavaObject
	{
		[Register ("canParse", "(Ljava/lang/String;)Z", "GetCanParse_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker, ExoPlayerBinding")]
		bool CanParse (string mimeType);

		/// <summary>
		/// The descriptor declares java/io/InputStream while the C# parameter is System.IO.Stream.
		/// The binding converts between them, so the descriptor must keep the Java type.
		/// </summary>
		[Register ("parse", "(Ljava/io/InputStream;Ljava/lang/String;J)Lcom/google/android/exoplayer/text/Subtitle;", "GetParse_Ljava_io_InputStream_Ljava_lang_String_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker, ExoPlayerBinding")]
		ISubtitle Parse (System.IO.Stream inputStream, string inputEncoding, long startTimeUs);
	}
}
