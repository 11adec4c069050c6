/*
 * Managed peer for the Java PositionHolder class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Extractor
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.extractor']/class[@name='PositionHolder']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/PositionHolder", DoNotGenerateAcw=true)]
	public class PositionHolder : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected PositionHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
