/*
 * Managed peer for the Java RangedUri class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Dash.Mpd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.dash.mpd']/class[@name='RangedUri']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/dash/mpd/RangedUri", DoNotGenerateAcw=true)]
	public class RangedUri : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected RangedUri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
