/*
 * Binds the Java TrackOutput interface, through which media data reaches a track: a format, sample
 * bytes taken either from an extractor input or from a parsable byte array, and per-sample
 * metadata. ITrackOutputInvoker forwards managed calls to a Java implementation, caching the
 * object's class and one method ID per member. The handler and n_ methods carry Java calls into a
 * managed implementation. The two SampleData overloads share the Java name sampleData and differ
 * only in their JNI signatures, so each has its own delegate, method ID and connector.
 * SampleMetadata is the only member that passes an array, and it copies that array in both
 * directions around the call.
 */
using System;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;
using Com.Google.Android.Exoplayer.Util;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor {
	[Register ("com/google/android/exoplayer/extractor/TrackOutput", "", "Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker")]
	public interface ITrackOutput : IJavaObject
	{
		/// <summary>
		/// "(L.../ExtractorInput;IZ)I" takes an ExtractorInput, an int length and a boolean, and
		/// returns an int from the Java implementation.
		/// </summary>
		[Register ("sampleData", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;IZ)I", "GetSampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		int SampleData (IExtractorInput input, int length, bool allowEndOfInput);

		/// <summary>
		/// Same Java name as the overload above; the signature "(L.../ParsableByteArray;I)V", with
		/// its void return, is what selects this method.
		/// </summary>
		[Register ("sampleData", "(Lcom/google/android/exoplayer/util/ParsableByteArray;I)V", "GetSampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_IHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void SampleData (ParsableByteArray data, int length);

		/// <summary>
		/// "(JIII[B)V" takes a long timeUs, three ints (flags, size, offset) and a byte array, and
		/// returns nothing.
		/// </summary>
		[Register ("sampleMetadata", "(JIII[B)V", "GetSampleMetadata_JIIIarrayBHandler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void SampleMetadata (long timeUs, int flags, int size, int offset, byte[] encryptionKey);

		[Register ("format", "(Lcom/google/android/exoplayer/MediaFormat;)V", "GetFormat_Lcom_google_android_exoplayer_MediaFormat_Handler:Com.Google.Android.Exoplayer.Extractor.ITrackOutputInvoker, ExoPlayerBinding")]
		void Format (MediaFormat format);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/TrackOutput", DoNotGenerateAcw=true)]
	internal class ITrackOutputInvoker : global::Java.Lang.Object, ITrackOutput {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/TrackOutput", typeof (ITrackOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; it is set in the constructor and cleared
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects objects that are not TrackOutput instances before the base class stores the
			// handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.TrackOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITrackOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is read from Handle, which the base constructor has already set from the
			// validated handle.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the ExtractorInput overload; the ParsableByteArray overload has a separate
		/// one, because one delegate cannot serve two signatures.
		/// </summary>
		static Delegate cb_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ;
#pragma warning disable 0169
		static Delegate GetSampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZHandler ()
		{
			if (cb_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ == null)
				cb_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool, int>) n_SampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ);
			return cb_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ;
		}

		/// <summary>
		/// Returns the managed implementation's int to Java unchanged; length and allowEndOfInput
		/// arrive as plain values.
		/// </summary>
		static int n_SampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_input, int length, bool allowEndOfInput)
		{
			Com.Google.Android.Exoplayer.Extractor.ITrackOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ITrackOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The input handle is borrowed and wrapped as IExtractorInput.
			IExtractorInput input = global::Java.Lang.Object.GetObject<IExtractorInput> (native_input, JniHandleOwnership.DoNotTransfer);
			return __this.SampleData (input, length, allowEndOfInput);
		}
#pragma warning restore 0169

		IntPtr id_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ;
		public unsafe int SampleData (IExtractorInput input, int length, bool allowEndOfInput)
		{
			if (id_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ == IntPtr.Zero)
				id_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ = JNIEnv.GetMethodID (class_ref, "sampleData", "(Lcom/google/android/exoplayer/extractor/ExtractorInput;IZ)I");
			JValue* __args = stackalloc JValue [3];
			// The input is passed as the object itself, and JValue takes its JNI handle.
			__args [0] = new JValue (input);
			__args [1] = new JValue (length);
			__args [2] = new JValue (allowEndOfInput);
			return JNIEnv.CallIntMethod (Handle, id_sampleData_Lcom_google_android_exoplayer_extractor_ExtractorInput_IZ, __args);
		}

		static Delegate cb_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I;
#pragma warning disable 0169
		static Delegate GetSampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_IHandler ()
		{
			if (cb_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I == null)
				cb_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I);
			return cb_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I;
		}

		static void n_SampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I (IntPtr jnienv, IntPtr native__this, IntPtr native_data, int length)
		{
			Com.Google.Android.Exoplayer.Extractor.ITrackOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ITrackOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ParsableByteArray handle is borrowed; length is forwarded as received.
			ParsableByteArray data = global::Java.Lang.Object.GetObject<ParsableByteArray> (native_data, JniHandleOwnership.DoNotTransfer);
			__this.SampleData (data, length);
		}
#pragma warning restore 0169

		IntPtr id_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I;
		public unsafe void SampleData (ParsableByteArray data, int length)
		{
			if (id_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I == IntPtr.Zero)
				id_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I = JNIEnv.GetMethodID (class_ref, "sampleData", "(Lcom/google/android/exoplayer/util/ParsableByteArray;I)V");
			JValue* __args = stackalloc JValue [2];
			// Two slots in Java parameter order: data first, then length.
			__args [0] = new JValue (data);
			__args [1] = new JValue (length);
			JNIEnv.CallVoidMethod  (Handle, id_sampleData_Lcom_google_android_exoplayer_util_ParsableByteArray_I, __args);
		}

		static Delegate cb_sampleMetadata_JIIIarrayB;
#pragma warning disable 0169
		static Delegate GetSampleMetadata_JIIIarrayBHandler ()
		{
			if (cb_sampleMetadata_JIIIarrayB == null)
				cb_sampleMetadata_JIIIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int, int, int, IntPtr>) n_SampleMetadata_JIIIarrayB);
			return cb_sampleMetadata_JIIIarrayB;
		}

		static void n_SampleMetadata_JIIIarrayB (IntPtr jnienv, IntPtr native__this, long timeUs, int flags, int size, int offset, IntPtr native_encryptionKey)
		{
			Com.Google.Android.Exoplayer.Extractor.ITrackOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ITrackOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java byte array is copied into a new managed array before the call. After the
			// call, the managed contents are copied back, so any change the managed implementation
			// makes to encryptionKey reaches the Java caller's array.
			byte[] encryptionKey = (byte[]) JNIEnv.GetArray (native_encryptionKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SampleMetadata (timeUs, flags, size, offset, encryptionKey);
			// The copy-back is skipped when encryptionKey is null.
			if (encryptionKey != null)
				JNIEnv.CopyArray (encryptionKey, native_encryptionKey);
		}
#pragma warning restore 0169

		IntPtr id_sampleMetadata_JIIIarrayB;
		public unsafe void SampleMetadata (long timeUs, int flags, int size, int offset, byte[] encryptionKey)
		{
			if (id_sampleMetadata_JIIIarrayB == IntPtr.Zero)
				id_sampleMetadata_JIIIarrayB = JNIEnv.GetMethodID (class_ref, "sampleMetadata", "(JIII[B)V");
			// NewArray creates a Java byte array that holds a copy of encryptionKey for the
			// duration of the call.
			IntPtr native_encryptionKey = JNIEnv.NewArray (encryptionKey);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (timeUs);
			__args [1] = new JValue (flags);
			__args [2] = new JValue (size);
			__args [3] = new JValue (offset);
			// The array goes in last, matching the trailing "[B" in the signature.
			__args [4] = new JValue (native_encryptionKey);
			JNIEnv.CallVoidMethod  (Handle, id_sampleMetadata_JIIIarrayB, __args);
			// Copying back after the call makes any change the Java side made to the array visible
			// in the managed array, and the local reference is then freed. Both steps are skipped
			// when encryptionKey is null.
			if (encryptionKey != null) {
				JNIEnv.CopyArray (native_encryptionKey, encryptionKey);
				JNIEnv.DeleteLocalRef (native_encryptionKey);
			}
		}

		static Delegate cb_format_Lcom_google_android_exoplayer_MediaFormat_;
#pragma warning disable 0169
		static Delegate GetFormat_Lcom_google_android_exoplayer_MediaFormat_Handler ()
		{
			if (cb_format_Lcom_google_android_exoplayer_MediaFormat_ == null)
				cb_format_Lcom_google_android_exoplayer_MediaFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Format_Lcom_google_android_exoplayer_MediaFormat_);
			return cb_format_Lcom_google_android_exoplayer_MediaFormat_;
		}

		static void n_Format_Lcom_google_android_exoplayer_MediaFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_format)
		{
			Com.Google.Android.Exoplayer.Extractor.ITrackOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.ITrackOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The MediaFormat handle is borrowed from the caller and wrapped before the managed
			// Format runs.
			MediaFormat format = global::Java.Lang.Object.GetObject<MediaFormat> (native_format, JniHandleOwnership.DoNotTransfer);
			__this.Format (format);
		}
#pragma warning restore 0169

		IntPtr id_format_Lcom_google_android_exoplayer_MediaFormat_;
		public unsafe void Format (MediaFormat format)
		{
			if (id_format_Lcom_google_android_exoplayer_MediaFormat_ == IntPtr.Zero)
				id_format_Lcom_google_android_exoplayer_MediaFormat_ = JNIEnv.GetMethodID (class_ref, "format", "(Lcom/google/android/exoplayer/MediaFormat;)V");
			JValue* __args = stackalloc JValue [1];
			// format is passed as the object itself; there is no separate local reference to
			// release.
			__args [0] = new JValue (format);
			JNIEnv.CallVoidMethod  (Handle, id_format_Lcom_google_android_exoplayer_MediaFormat_, __args);
		}

	}
}
