/*
 * Binds the Java BandwidthMeter interface, a TransferListener that also reports a long bitrate
 * estimate. IBandwidthMeterInvoker forwards all four members to a Java object through method IDs
 * cached on first use. Only BitrateEstimate has a handler and n_ callback in this class. The three
 * TransferListener methods are outbound here; their handlers are the ones named on
 * ITransferListener, which point at ITransferListenerInvoker.
 */
using System;
using Android.Runtime;
using Java.Security;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	/// <summary>
	/// Extends ITransferListener rather than IJavaObject directly, so a BandwidthMeter can be used
	/// wherever a transfer listener is expected.
	/// </summary>
	[Register ("com/google/android/exoplayer/upstream/BandwidthMeter", "", "Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterInvoker")]
	public interface IBandwidthMeter : ITransferListener
	{
		/// <summary>
		/// Maps to getBitrateEstimate, with signature "()J".
		/// </summary>
		long BitrateEstimate {
			[Register ("getBitrateEstimate", "()J", "GetGetBitrateEstimateHandler:Com.Google.Android.Exoplayer.Upstream.IBandwidthMeterInvoker, ExoPlayerBinding")]
			get;
		}
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/BandwidthMeter", DoNotGenerateAcw=true)]
	internal class IBandwidthMeterInvoker : global::Java.Lang.Object, IBandwidthMeter {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/BandwidthMeter", typeof (IBandwidthMeterInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.BandwidthMeter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBandwidthMeterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getBitrateEstimate;
#pragma warning disable 0169
		static Delegate GetGetBitrateEstimateHandler ()
		{
			if (cb_getBitrateEstimate == null)
				cb_getBitrateEstimate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBitrateEstimate);
			return cb_getBitrateEstimate;
		}

		static long n_GetBitrateEstimate (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.IBandwidthMeter __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.IBandwidthMeter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed estimate is returned to Java as a plain long.
			return __this.BitrateEstimate;
		}
#pragma warning restore 0169

		IntPtr id_getBitrateEstimate;
		public unsafe long BitrateEstimate {
			get {
				if (id_getBitrateEstimate == IntPtr.Zero)
					id_getBitrateEstimate = JNIEnv.GetMethodID (class_ref, "getBitrateEstimate", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getBitrateEstimate);
			}
		}

		/// <summary>
		/// Outbound only: calls onBytesTransferred, "(I)V", on the wrapped Java object.
		/// </summary>
		IntPtr id_onBytesTransferred_I;
		public unsafe void OnBytesTransferred (int bytesTransferred)
		{
			if (id_onBytesTransferred_I == IntPtr.Zero)
				id_onBytesTransferred_I = JNIEnv.GetMethodID (class_ref, "onBytesTransferred", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bytesTransferred);
			JNIEnv.CallVoidMethod  (Handle, id_onBytesTransferred_I, __args);
		}

		/// <summary>
		/// Outbound call to onTransferEnd, which has no arguments.
		/// </summary>
		IntPtr id_onTransferEnd;
		public unsafe void OnTransferEnd ()
		{
			if (id_onTransferEnd == IntPtr.Zero)
				id_onTransferEnd = JNIEnv.GetMethodID (class_ref, "onTransferEnd", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTransferEnd);
		}

		/// <summary>
		/// Outbound call to onTransferStart; its ID is cached separately from onTransferEnd's even
		/// though both are "()V".
		/// </summary>
		IntPtr id_onTransferStart;
		public unsafe void OnTransferStart ()
		{
			if (id_onTransferStart == IntPtr.Zero)
				id_onTransferStart = JNIEnv.GetMethodID (class_ref, "onTransferStart", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTransferStart);
		}

	}
}
