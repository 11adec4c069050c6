/*
 * Managed peer for the Java DrmInitData class; it only wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Drm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.drm']/class[@name='DrmInitData']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/drm/DrmInitData", DoNotGenerateAcw=true)]
	public class DrmInitData : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it hands over.
		/// </summary>
		protected DrmInitData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
