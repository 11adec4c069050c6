/*
 * Managed peer for the Java ExoPlaybackException class; deriving from Java.Lang.Exception lets it
 * be caught as an exception in managed code.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer']/class[@name='ExoPlaybackException']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/ExoPlaybackException", DoNotGenerateAcw=true)]
	public class ExoPlaybackException : global::Java.Lang.Exception {
		/// <summary>
		/// Used by the runtime to wrap a Java reference.
		/// </summary>
		protected ExoPlaybackException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
