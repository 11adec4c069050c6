/*
 * Managed peer for the Java MediaFormat class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer']/class[@name='MediaFormat']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/MediaFormat", DoNotGenerateAcw=true)]
	public class MediaFormat : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected MediaFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
