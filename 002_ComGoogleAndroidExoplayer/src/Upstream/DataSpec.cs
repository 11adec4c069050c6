/*
 * Managed peer for the Java DataSpec class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Upstream
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.upstream']/class[@name='DataSpec']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/DataSpec", DoNotGenerateAcw=true)]
	public class DataSpec : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected DataSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
