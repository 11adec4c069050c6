/*
 * Lets managed code query a Java SeekMap and lets a managed class implement one, through a boolean
 * IsSeekable and GetPosition, which maps a long timeUs to a long. ISeekMapInvoker validates the
 * wrapped object, keeps its class as a global reference and calls each member through a method ID
 * cached on first use. The handler and n_ pairs route Java calls into a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor
{
	[Register ("com/google/android/exoplayer/extractor/SeekMap", "", "Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker")]
	public interface ISeekMap : IJavaObject
	{
		/// <summary>
		/// The managed property binds to the Java getter isSeekable, whose signature "()Z" means no
		/// arguments and a boolean result.
		/// </summary>
		bool IsSeekable {
			[Register ("isSeekable", "()Z", "GetIsSeekableHandler:Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// "(J)J" means one Java long in and one long out; timeUs is passed through unchanged.
		/// </summary>
		[Register ("getPosition", "(J)J", "GetGetPosition_JHandler:Com.Google.Android.Exoplayer.Extractor.ISeekMapInvoker, ExoPlayerBinding")]
		long GetPosition (long timeUs);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/SeekMap", DoNotGenerateAcw=true)]
	internal class ISeekMapInvoker : global::Java.Lang.Object, ISeekMap {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/SeekMap", typeof (ISeekMapInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference used for every method lookup in this wrapper; Dispose releases
		/// it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.SeekMap"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISeekMapInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and freed immediately, so
			// class_ref stays valid after this JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isSeekable;
#pragma warning disable 0169
		static Delegate GetIsSeekableHandler ()
		{
			if (cb_isSeekable == null)
				cb_isSeekable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSeekable);
			return cb_isSeekable;
		}

		static bool n_IsSeekable (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Extractor.ISeekMap __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ISeekMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool needs no reference handling, so the managed property value is returned
			// straight to Java.
			return __this.IsSeekable;
		}
#pragma warning restore 0169

		IntPtr id_isSeekable;
		public unsafe bool IsSeekable {
			get {
				// The lookup happens only on the first read of IsSeekable; later reads reuse the
				// cached ID.
				if (id_isSeekable == IntPtr.Zero)
					id_isSeekable = JNIEnv.GetMethodID (class_ref, "isSeekable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isSeekable);
			}
		}

		static Delegate cb_getPosition_J;
#pragma warning disable 0169
		static Delegate GetGetPosition_JHandler ()
		{
			if (cb_getPosition_J == null)
				cb_getPosition_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetPosition_J);
			return cb_getPosition_J;
		}

		static long n_GetPosition_J (IntPtr jnienv, IntPtr native__this, long timeUs)
		{
			Com.Google.Android.Exoplayer.Extractor.ISeekMap __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ISeekMap> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPosition (timeUs);
		}
#pragma warning restore 0169

		IntPtr id_getPosition_J;
		public unsafe long GetPosition (long timeUs)
		{
			if (id_getPosition_J == IntPtr.Zero)
				id_getPosition_J = JNIEnv.GetMethodID (class_ref, "getPosition", "(J)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (timeUs);
			// CallLongMethod returns the Java method's long as it is, with no conversion.
			return JNIEnv.CallLongMethod (Handle, id_getPosition_J, __args);
		}

	}
}
