/*
 * Managed peer for the Java ParsableByteArray class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.util']/class[@name='ParsableByteArray']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/util/ParsableByteArray", DoNotGenerateAcw=true)]
	public class ParsableByteArray : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected ParsableByteArray (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
