/*
 * Binds the Java TransferListener interface, which has three notifications: onTransferStart,
 * onBytesTransferred with an int count, and onTransferEnd. ITransferListenerInvoker forwards each
 * one to a Java listener using method IDs cached per wrapper, and its handler and n_ methods
 * deliver Java notifications to a managed listener. These are the handlers the connector strings
 * point to, so IBandwidthMeter, which extends this interface, also receives Java calls to these
 * three methods through them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream {
	[Register ("com/google/android/exoplayer/upstream/TransferListener", "", "Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker")]
	public interface ITransferListener : IJavaObject
	{
		/// <summary>
		/// "(I)V": the byte count arrives as a Java int.
		/// </summary>
		[Register ("onBytesTransferred", "(I)V", "GetOnBytesTransferred_IHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnBytesTransferred (int bytesTransferred);

		/// <summary>
		/// "()V": no arguments and no result.
		/// </summary>
		[Register ("onTransferEnd", "()V", "GetOnTransferEndHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnTransferEnd ();

		/// <summary>
		/// Also "()V"; it is distinguished from onTransferEnd only by name.
		/// </summary>
		[Register ("onTransferStart", "()V", "GetOnTransferStartHandler:Com.Google.Android.Exoplayer.Upstream.ITransferListenerInvoker, ExoPlayerBinding")]
		void OnTransferStart ();
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/TransferListener", DoNotGenerateAcw=true)]
	internal class ITransferListenerInvoker : global::Java.Lang.Object, ITransferListener {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/TransferListener", typeof (ITransferListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference used by all three method lookups.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.TransferListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransferListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onBytesTransferred_I;
#pragma warning disable 0169
		static Delegate GetOnBytesTransferred_IHandler ()
		{
			if (cb_onBytesTransferred_I == null)
				cb_onBytesTransferred_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnBytesTransferred_I);
			return cb_onBytesTransferred_I;
		}

		static void n_OnBytesTransferred_I (IntPtr jnienv, IntPtr native__this, int bytesTransferred)
		{
			Com.Google.Android.Exoplayer.Upstream.ITransferListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.ITransferListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The count is forwarded as a plain int.
			__this.OnBytesTransferred (bytesTransferred);
		}
#pragma warning restore 0169

		IntPtr id_onBytesTransferred_I;
		public unsafe void OnBytesTransferred (int bytesTransferred)
		{
			if (id_onBytesTransferred_I == IntPtr.Zero)
				id_onBytesTransferred_I = JNIEnv.GetMethodID (class_ref, "onBytesTransferred", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// bytesTransferred fills the single int slot.
			__args [0] = new JValue (bytesTransferred);
			JNIEnv.CallVoidMethod  (Handle, id_onBytesTransferred_I, __args);
		}

		static Delegate cb_onTransferEnd;
#pragma warning disable 0169
		static Delegate GetOnTransferEndHandler ()
		{
			if (cb_onTransferEnd == null)
				cb_onTransferEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTransferEnd);
			return cb_onTransferEnd;
		}

		static void n_OnTransferEnd (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.ITransferListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.ITransferListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Nothing to convert; the callback only forwards.
			__this.OnTransferEnd ();
		}
#pragma warning restore 0169

		IntPtr id_onTransferEnd;
		public unsafe void OnTransferEnd ()
		{
			if (id_onTransferEnd == IntPtr.Zero)
				id_onTransferEnd = JNIEnv.GetMethodID (class_ref, "onTransferEnd", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTransferEnd);
		}

		static Delegate cb_onTransferStart;
#pragma warning disable 0169
		static Delegate GetOnTransferStartHandler ()
		{
			if (cb_onTransferStart == null)
				cb_onTransferStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTransferStart);
			return cb_onTransferStart;
		}

		static void n_OnTransferStart (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Upstream.ITransferListener __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Upstream.ITransferListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Nothing to convert; the callback only forwards.
			__this.OnTransferStart ();
		}
#pragma warning restore 0169

		IntPtr id_onTransferStart;
		public unsafe void OnTransferStart ()
		{
			if (id_onTransferStart == IntPtr.Zero)
				id_onTransferStart = JNIEnv.GetMethodID (class_ref, "onTransferStart", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTransferStart);
		}

	}
}
