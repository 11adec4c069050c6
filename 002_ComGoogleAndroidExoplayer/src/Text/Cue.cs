/*
 * Managed peer for the Java Cue class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Text
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.text']/class[@name='Cue']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/text/Cue", DoNotGenerateAcw=true)]
	public class Cue : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected Cue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
