using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer.Dash.Mpd
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.dash.mpd']/class[@name='Representation']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/dash/mpd/Representation", DoNotGenerateAcw=true)]
	public abstract class Representation : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java instance; one whose class has no managed type is wrapped by
		/// RepresentationInvoker.
		/// </summary>
		protected Representation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract global::Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex Index {
			[Register ("getIndex", "()Lcom/google/android/exoplayer/dash/DashSegmentIndex;", "GetGetIndexHandler")]
			get;
		}

		public abstract global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri IndexUri {
			[Register ("getIndexUri", "()Lcom/google/android/exoplayer/dash/mpd/RangedUri;", "GetGetIndexUriHandler")]
			get;
		}
	}
}
