/*
 * Binds the internal Java EbmlReaderOutput callback interface, where every call carries an int
 * element id. It covers the start of a master element with its content position and size, its end,
 * integer, float, string and binary element values, and GetElementType, which returns an int for
 * an id. IEbmlReaderOutputInvoker wraps a Java implementation so managed code can make these
 * calls: it validates the object, keeps its class as a global reference and caches one method ID
 * per member on first use. Each Get...Handler and n_ pair serves the reverse path, converting Java
 * arguments into managed values before calling a managed implementation. Only the string and the
 * ExtractorInput need conversion; ids, sizes and values are primitives passed unchanged.
 */
using System;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Extractor;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor.Webm {
	/// <summary>
	/// Declared internal, so only code in this assembly can implement or call it; the Java name
	/// uses the slash-separated package form that JNI requires.
	/// </summary>
	[Register ("com/google/android/exoplayer/extractor/webm/EbmlReaderOutput", "", "Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker")]
	internal interface IEbmlReaderOutput : IJavaObject {

		/// <summary>
		/// "(I)V" takes only the element id.
		/// </summary>
		[Register ("endMasterElement", "(I)V", "GetEndMasterElement_IHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void EndMasterElement (int id);

		/// <summary>
		/// "(IJ)V" takes an int id and a long value.
		/// </summary>
		[Register ("integerElement", "(IJ)V", "GetIntegerElement_IJHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void IntegerElement (int id, long value);

		/// <summary>
		/// "(IJJ)V" takes an int id followed by two longs, contentPosition and then contentSize, in
		/// that order.
		/// </summary>
		[Register ("startMasterElement", "(IJJ)V", "GetStartMasterElement_IJJHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void StartMasterElement (int id, long contentPosition, long contentSize);

		/// <summary>
		/// "(ID)V" takes an int id and a double value, so a Java double arrives in managed code
		/// unchanged.
		/// </summary>
		[Register ("floatElement", "(ID)V", "GetFloatElement_IDHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void FloatElement (int id, double value);

		/// <summary>
		/// "(ILjava/lang/String;)V": the value crosses as a java.lang.String and is converted on
		/// each side.
		/// </summary>
		[Register ("stringElement", "(ILjava/lang/String;)V", "GetStringElement_ILjava_lang_String_Handler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void StringElement (int id, string value);

		/// <summary>
		/// "(IILcom/.../ExtractorInput;)V" takes the id, then contentsSize, then the input to read
		/// from.
		/// </summary>
		[Register ("binaryElement", "(IILcom/google/android/exoplayer/extractor/ExtractorInput;)V", "GetBinaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_Handler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		void BinaryElement (int id, int contentsSize, IExtractorInput input);

		/// <summary>
		/// "(I)I": the only member here that returns a value, an int for the given id.
		/// </summary>
		[Register ("getElementType", "(I)I", "GetGetElementType_IHandler:Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutputInvoker, ExoPlayerBinding")]
		int GetElementType (int id);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/webm/EbmlReaderOutput", DoNotGenerateAcw=true)]
	internal class IEbmlReaderOutputInvoker : global::Java.Lang.Object, IEbmlReaderOutput {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/webm/EbmlReaderOutput", typeof (IEbmlReaderOutputInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, used for every method ID lookup below.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not an EbmlReaderOutput fails here with an
			// InvalidCastException that names both Java types.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.webm.EbmlReaderOutput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Only a non-zero reference is deleted, and clearing it afterwards makes a second
			// Dispose harmless.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEbmlReaderOutputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes from the wrapped object, so method IDs resolve against its concrete
			// class rather than the interface.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Lazily created, static delegate shared across instances; the runtime asks for it through
		/// the connector on EndMasterElement.
		/// </summary>
		static Delegate cb_endMasterElement_I;
#pragma warning disable 0169
		static Delegate GetEndMasterElement_IHandler ()
		{
			if (cb_endMasterElement_I == null)
				cb_endMasterElement_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_EndMasterElement_I);
			return cb_endMasterElement_I;
		}

		static void n_EndMasterElement_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			// The object handle is borrowed, and the id arrives as a plain int.
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndMasterElement (id);
		}
#pragma warning restore 0169

		IntPtr id_endMasterElement_I;
		public unsafe void EndMasterElement (int id)
		{
			if (id_endMasterElement_I == IntPtr.Zero)
				id_endMasterElement_I = JNIEnv.GetMethodID (class_ref, "endMasterElement", "(I)V");
			// A single slot holds the id.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod  (Handle, id_endMasterElement_I, __args);
		}

		static Delegate cb_integerElement_IJ;
#pragma warning disable 0169
		static Delegate GetIntegerElement_IJHandler ()
		{
			if (cb_integerElement_IJ == null)
				cb_integerElement_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long>) n_IntegerElement_IJ);
			return cb_integerElement_IJ;
		}

		static void n_IntegerElement_IJ (IntPtr jnienv, IntPtr native__this, int id, long value)
		{
			// Both the id and the long value pass straight to the managed implementation.
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IntegerElement (id, value);
		}
#pragma warning restore 0169

		IntPtr id_integerElement_IJ;
		public unsafe void IntegerElement (int id, long value)
		{
			if (id_integerElement_IJ == IntPtr.Zero)
				id_integerElement_IJ = JNIEnv.GetMethodID (class_ref, "integerElement", "(IJ)V");
			// Slot order follows "(IJ)V": id, then value.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (id);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod  (Handle, id_integerElement_IJ, __args);
		}

		static Delegate cb_startMasterElement_IJJ;
#pragma warning disable 0169
		static Delegate GetStartMasterElement_IJJHandler ()
		{
			if (cb_startMasterElement_IJJ == null)
				cb_startMasterElement_IJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, long, long>) n_StartMasterElement_IJJ);
			return cb_startMasterElement_IJJ;
		}

		static void n_StartMasterElement_IJJ (IntPtr jnienv, IntPtr native__this, int id, long contentPosition, long contentSize)
		{
			// Only the object handle needs wrapping; the three primitives arrive as plain values.
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartMasterElement (id, contentPosition, contentSize);
		}
#pragma warning restore 0169

		IntPtr id_startMasterElement_IJJ;
		public unsafe void StartMasterElement (int id, long contentPosition, long contentSize)
		{
			if (id_startMasterElement_IJJ == IntPtr.Zero)
				id_startMasterElement_IJJ = JNIEnv.GetMethodID (class_ref, "startMasterElement", "(IJJ)V");
			// Three slots in Java parameter order: id, contentPosition, contentSize. Swapping the
			// two longs would still compile but would pass each value to the wrong parameter.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (id);
			__args [1] = new JValue (contentPosition);
			__args [2] = new JValue (contentSize);
			JNIEnv.CallVoidMethod  (Handle, id_startMasterElement_IJJ, __args);
		}

		static Delegate cb_floatElement_ID;
#pragma warning disable 0169
		static Delegate GetFloatElement_IDHandler ()
		{
			if (cb_floatElement_ID == null)
				cb_floatElement_ID = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, double>) n_FloatElement_ID);
			return cb_floatElement_ID;
		}

		static void n_FloatElement_ID (IntPtr jnienv, IntPtr native__this, int id, double value)
		{
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double value is forwarded without conversion.
			__this.FloatElement (id, value);
		}
#pragma warning restore 0169

		IntPtr id_floatElement_ID;
		public unsafe void FloatElement (int id, double value)
		{
			if (id_floatElement_ID == IntPtr.Zero)
				id_floatElement_ID = JNIEnv.GetMethodID (class_ref, "floatElement", "(ID)V");
			// Two slots: the int id, then the double value.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (id);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod  (Handle, id_floatElement_ID, __args);
		}

		static Delegate cb_stringElement_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStringElement_ILjava_lang_String_Handler ()
		{
			if (cb_stringElement_ILjava_lang_String_ == null)
				cb_stringElement_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StringElement_ILjava_lang_String_);
			return cb_stringElement_ILjava_lang_String_;
		}

		static void n_StringElement_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int id, IntPtr native_value)
		{
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is borrowed (DoNotTransfer), so its reference stays with the caller
			// while its contents become a managed string.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.StringElement (id, value);
		}
#pragma warning restore 0169

		IntPtr id_stringElement_ILjava_lang_String_;
		public unsafe void StringElement (int id, string value)
		{
			if (id_stringElement_ILjava_lang_String_ == IntPtr.Zero)
				id_stringElement_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "stringElement", "(ILjava/lang/String;)V");
			// NewString creates a local reference to a new java.lang.String. It must stay alive
			// through the call, which is why it is deleted only after CallVoidMethod returns.
			IntPtr native_value = JNIEnv.NewString (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (id);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod  (Handle, id_stringElement_ILjava_lang_String_, __args);
			// Releasing the local reference right away stops repeated calls from filling the JNI
			// local reference table.
			JNIEnv.DeleteLocalRef (native_value);
		}

		static Delegate cb_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_;
#pragma warning disable 0169
		static Delegate GetBinaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_Handler ()
		{
			if (cb_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_ == null)
				cb_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_BinaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_);
			return cb_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_;
		}

		static void n_BinaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_ (IntPtr jnienv, IntPtr native__this, int id, int contentsSize, IntPtr native_input)
		{
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ExtractorInput handle is borrowed and wrapped as IExtractorInput; contentsSize
			// is passed on as received.
			IExtractorInput input = global::Java.Lang.Object.GetObject<IExtractorInput> (native_input, JniHandleOwnership.DoNotTransfer);
			__this.BinaryElement (id, contentsSize, input);
		}
#pragma warning restore 0169

		IntPtr id_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_;
		public unsafe void BinaryElement (int id, int contentsSize, IExtractorInput input)
		{
			if (id_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_ == IntPtr.Zero)
				id_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_ = JNIEnv.GetMethodID (class_ref, "binaryElement", "(IILcom/google/android/exoplayer/extractor/ExtractorInput;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (id);
			__args [1] = new JValue (contentsSize);
			// The input object goes in as itself, and JValue takes its JNI handle.
			__args [2] = new JValue (input);
			JNIEnv.CallVoidMethod  (Handle, id_binaryElement_IILcom_google_android_exoplayer_extractor_ExtractorInput_, __args);
		}

		static Delegate cb_getElementType_I;
#pragma warning disable 0169
		static Delegate GetGetElementType_IHandler ()
		{
			if (cb_getElementType_I == null)
				cb_getElementType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetElementType_I);
			return cb_getElementType_I;
		}

		static int n_GetElementType_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Extractor.Webm.IEbmlReaderOutput> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed implementation's int is returned directly to Java.
			return __this.GetElementType (id);
		}
#pragma warning restore 0169

		IntPtr id_getElementType_I;
		public unsafe int GetElementType (int id)
		{
			if (id_getElementType_I == IntPtr.Zero)
				id_getElementType_I = JNIEnv.GetMethodID (class_ref, "getElementType", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (id);
			// CallIntMethod returns the Java int unchanged.
			return JNIEnv.CallIntMethod (Handle, id_getElementType_I, __args);
		}

	}
}
