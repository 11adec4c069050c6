using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Extractor
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.extractor']/interface[@name='ExtractorInput']"
	[Register ("com/google/android/exoplayer/extractor/ExtractorInput", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorInputInvoker")]
	public interface IExtractorInput : IJavaObject, IDisposable
	{
	}
}
