/*
 * Binds the Java BandwidthMeter$EventListener callback, which has one method, onBandwidthSample,
 * taking an int elapsed time in milliseconds and two longs, bytes and bitrate.
 * IBandwidthMeterEventListenerInvoker calls a Java listener through a cached method ID. The
 * handler and n_ method route Java calls into a managed listener, passing all three primitives
 * unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	/// <summary>
	/// The $ in "BandwidthMeter$EventListener" is JNI notation for a nested type; the error text in
	/// Validate uses the dotted form instead.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/BandwidthMeter$EventListener", "", "Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListenerInvoker")]
	public interface IBandwidthMeterEventListener : IJavaObject
	{
		/// <summary>
		/// "(IJJ)V" takes int elapsedMs, then long bytes, then long bitrate.
		/// </summary>
		[Register ("onBandwidthSample", "(IJJ)V", "GetOnBandwidthSample_IJJHandler:Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListenerInvoker, ExoPlayerBinding")]
		void OnBandwidthSample (int elapsedMs, long bytes, long bitrate);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/BandwidthMeter$EventListener", DoNotGenerateAcw=true)]
	internal class IBandwidthMeterEventListenerInvoker : global::Java.Lang.Object, IBandwidthMeterEventListener {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/BandwidthMeter$EventListener", typeof (IBandwidthMeterEventListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference for the listener object, used for the single method lookup.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.BandwidthMeter.EventListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBandwidthMeterEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onBandwidthSample_IJJ;
#pragma warning disable 0169
		static Delegate GetOnBandwidthSample_IJJHandler ()
		{
			if (cb_onBandwidthSample_IJJ == null)
				cb_onBandwidthSample_IJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long, long>) n_OnBandwidthSample_IJJ);
			return cb_onBandwidthSample_IJJ;
		}

		static void n_OnBandwidthSample_IJJ (IntPtr jnienv, IntPtr native__this, int elapsedMs, long bytes, long bitrate)
		{
			Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// All three values arrive as primitives and are forwarded without conversion.
			__this.OnBandwidthSample (elapsedMs, bytes, bitrate);
		}
#pragma warning restore 0169

		IntPtr id_onBandwidthSample_IJJ;
		public unsafe void OnBandwidthSample (int elapsedMs, long bytes, long bitrate)
		{
			if (id_onBandwidthSample_IJJ == IntPtr.Zero)
				id_onBandwidthSample_IJJ = JNIEnv.GetMethodID (class_ref, "onBandwidthSample", "(IJJ)V");
			// Slot order must follow the Java parameter order: elapsedMs, bytes, bitrate.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (elapsedMs);
			__args [1] = new JValue (bytes);
			__args [2] = new JValue (bitrate);
			JNIEnv.CallVoidMethod  (Handle, id_onBandwidthSample_IJJ, __args);
		}

	}
}
