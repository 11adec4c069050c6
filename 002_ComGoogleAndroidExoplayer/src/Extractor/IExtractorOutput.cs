/*
 * Lets .NET code call a Java ExtractorOutput and lets a .NET class act as one, for the
 * drmInitData, endTracks, seekMap and track methods. A Java object that reaches managed code
 * through this interface is wrapped in IExtractorOutputInvoker. The invoker checks the object's
 * type, keeps its class as a global reference and forwards each call over JNI, using a method ID
 * it looks up on first use and caches per wrapper. For calls coming from Java, each Register
 * attribute names a static Get...Handler that returns a cached delegate, and its n_ method turns
 * the incoming JNI handles into managed objects before calling the .NET implementation. Track
 * returns an ITrackOutput, so results continue into the track output binding.
 */
using System;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor {
	/// <summary>
	/// The third argument names the invoker type the runtime creates when a Java object that
	/// implements ExtractorOutput, and has no managed peer of its own, must be exposed as this
	/// interface.
	/// </summary>
	[Register ("com/google/android/exoplayer/extractor/ExtractorOutput", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker")]
	public interface IExtractorOutput : IJavaObject
	{
		/// <summary>
		/// Register gives the Java method name, its JNI signature and a "Handler:Type, Assembly"
		/// connector; "(Lcom/google/android/exoplayer/drm/DrmInitData;)V" means one DrmInitData
		/// argument and a void result.
		/// </summary>
		[Register ("drmInitData", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V", "GetDrmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void DrmInitData (global::Com.Google.Android.Exoplayer.Drm.DrmInitData drmInitData);

		/// <summary>
		/// "()V" means no arguments and no result, so neither direction has any values to convert.
		/// </summary>
		[Register ("endTracks", "()V", "GetEndTracksHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void EndTracks ();

		/// <summary>
		/// The argument is typed ISeekMap, the managed face of the Java SeekMap interface named in
		/// the signature.
		/// </summary>
		[Register ("seekMap", "(Lcom/google/android/exoplayer/extractor/SeekMap;)V", "GetSeekMap_Lcom_google_android_exoplayer_extractor_SeekMap_Handler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		void SeekMap (ISeekMap seekMap);

		/// <summary>
		/// "(I)L...TrackOutput;" takes a Java int id and returns a TrackOutput object, which
		/// appears here as ITrackOutput.
		/// </summary>
		[Register ("track", "(I)Lcom/google/android/exoplayer/extractor/TrackOutput;", "GetTrack_IHandler:Com.Google.Android.Exoplayer.Extractor.IExtractorOutputInvoker, ExoPlayerBinding")]
		ITrackOutput Track (int id);
	}

	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper from being produced for this class; the
	/// class only proxies Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/ExtractorOutput", DoNotGenerateAcw=true)]
	internal class IExtractorOutputInvoker : global::Java.Lang.Object, IExtractorOutput {
		/// <summary>
		/// Peer members for the Java interface; this class uses them only to reach the interface's
		/// class handle for the instance check in Validate.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/ExtractorOutput", typeof (IExtractorOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. This wrapper owns it from the
		/// constructor until Dispose, and every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Runs as the argument to the base constructor, so an object that does not implement
		/// ExtractorOutput is rejected with an InvalidCastException naming its actual Java class
		/// before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.ExtractorOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Checking for zero and then clearing the field lets Dispose run more than once
			// without deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExtractorOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only within the current JNI
			// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			// local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances and built on first request, so the runtime receives the same
		/// delegate each time it binds drmInitData.
		/// </summary>
		static Delegate cb_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the connector string on DrmInitData; the runtime calls it when it
		/// registers native methods for a managed type that implements IExtractorOutput.
		/// </summary>
		static Delegate GetDrmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_Handler ()
		{
			if (cb_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_ == null)
				cb_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DrmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_);
			return cb_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_;
		}

		/// <summary>
		/// Entry point from Java to managed code. DoNotTransfer marks both handles as borrowed from
		/// the Java caller, so the managed wrappers must not free them.
		/// </summary>
		static void n_DrmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_drmInitData)
		{
			Com.Google.Android.Exoplayer.Extractor.IExtractorOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.Android.Exoplayer.Drm.DrmInitData drmInitData = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Drm.DrmInitData> (native_drmInitData, JniHandleOwnership.DoNotTransfer);
			__this.DrmInitData (drmInitData);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-wrapper method ID; it stays zero until the first DrmInitData call looks it up.
		/// </summary>
		IntPtr id_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_;
		public unsafe void DrmInitData (global::Com.Google.Android.Exoplayer.Drm.DrmInitData drmInitData)
		{
			if (id_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_ == IntPtr.Zero)
				id_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_ = JNIEnv.GetMethodID (class_ref, "drmInitData", "(Lcom/google/android/exoplayer/drm/DrmInitData;)V");
			// One stack-allocated JValue per Java parameter, so nothing needs freeing after the
			// call returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (drmInitData);
			JNIEnv.CallVoidMethod  (Handle, id_drmInitData_Lcom_google_android_exoplayer_drm_DrmInitData_, __args);
		}

		static Delegate cb_endTracks;
#pragma warning disable 0169
		static Delegate GetEndTracksHandler ()
		{
			if (cb_endTracks == null)
				cb_endTracks = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EndTracks);
			return cb_endTracks;
		}

		static void n_EndTracks (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Extractor.IExtractorOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndTracks ();
		}
#pragma warning restore 0169

		IntPtr id_endTracks;
		public unsafe void EndTracks ()
		{
			if (id_endTracks == IntPtr.Zero)
				id_endTracks = JNIEnv.GetMethodID (class_ref, "endTracks", "()V");
			// The Java method takes no parameters, so only the object handle and the method ID are
			// passed.
			JNIEnv.CallVoidMethod  (Handle, id_endTracks);
		}

		static Delegate cb_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_;
#pragma warning disable 0169
		static Delegate GetSeekMap_Lcom_google_android_exoplayer_extractor_SeekMap_Handler ()
		{
			if (cb_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_ == null)
				cb_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SeekMap_Lcom_google_android_exoplayer_extractor_SeekMap_);
			return cb_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_;
		}

		static void n_SeekMap_Lcom_google_android_exoplayer_extractor_SeekMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_seekMap)
		{
			Com.Google.Android.Exoplayer.Extractor.IExtractorOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SeekMap handle is borrowed from the caller and wrapped as ISeekMap for the
			// managed implementation.
			ISeekMap seekMap = global::Java.Lang.Object.GetObject<ISeekMap> (native_seekMap, JniHandleOwnership.DoNotTransfer);
			__this.SeekMap (seekMap);
		}
#pragma warning restore 0169

		IntPtr id_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_;
		public unsafe void SeekMap (ISeekMap seekMap)
		{
			if (id_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_ == IntPtr.Zero)
				id_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_ = JNIEnv.GetMethodID (class_ref, "seekMap", "(Lcom/google/android/exoplayer/extractor/SeekMap;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (seekMap);
			JNIEnv.CallVoidMethod  (Handle, id_seekMap_Lcom_google_android_exoplayer_extractor_SeekMap_, __args);
		}

		static Delegate cb_track_I;
#pragma warning disable 0169
		static Delegate GetTrack_IHandler ()
		{
			if (cb_track_I == null)
				cb_track_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Track_I);
			return cb_track_I;
		}

		static IntPtr n_Track_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			Com.Google.Android.Exoplayer.Extractor.IExtractorOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.IExtractorOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.Track (id));
		}
#pragma warning restore 0169

		IntPtr id_track_I;
		public unsafe ITrackOutput Track (int id)
		{
			if (id_track_I == IntPtr.Zero)
				id_track_I = JNIEnv.GetMethodID (class_ref, "track", "(I)Lcom/google/android/exoplayer/extractor/TrackOutput;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			// TransferLocalRef gives the resulting ITrackOutput ownership of the local reference
			// returned by CallObjectMethod, so that reference is not deleted here.
			return global::Java.Lang.Object.GetObject<ITrackOutput> (JNIEnv.CallObjectMethod (Handle, id_track_I, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
