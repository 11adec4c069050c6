/*
 * Managed peer for the Java TrackInfo class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer']/class[@name='TrackInfo']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/TrackInfo", DoNotGenerateAcw=true)]
	public class TrackInfo : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected TrackInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
