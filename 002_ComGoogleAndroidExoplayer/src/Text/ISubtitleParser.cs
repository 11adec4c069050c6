/*
 * Binds the Java SubtitleParser interface. CanParse takes a mime type string and returns a
 * boolean, and Parse reads a stream with a named encoding and a start time and returns an
 * ISubtitle. ISubtitleParserInvoker forwards managed calls to a Java parser: it turns a
 * System.IO.Stream into a Java InputStream and strings into java.lang.String local references, and
 * frees those references once the call returns. Its handler and n_ methods do the reverse for Java
 * calls into a managed parser, presenting the Java InputStream as a Stream and returning the
 * subtitle as a new local reference.
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Text {

	[Register ("com/google/android/exoplayer/text/SubtitleParser", "", "Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker")]
	public interface ISubtitleParser : IJavaObject
	{
		/// <summary>
		/// "(Ljava/lang/String;)Z" takes one string argument and returns a boolean.
		/// </summary>
		[Register ("canParse", "(Ljava/lang/String;)Z", "GetCanParse_Ljava_lang_String_Handler:Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker, ExoPlayerBinding")]
		bool CanParse (string mimeType);

		/// <summary>
		/// The Java signature takes a java.io.InputStream, a String and a long and returns a
		/// Subtitle; the binding surfaces these as Stream, string, long and ISubtitle.
		/// </summary>
		[Register ("parse", "(Ljava/io/InputStream;Ljava/lang/String;J)Lcom/google/android/exoplayer/text/Subtitle;", "GetParse_Ljava_io_InputStream_Ljava_lang_String_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleParserInvoker, ExoPlayerBinding")]
		ISubtitle Parse (System.IO.Stream inputStream, string inputEncoding, long startTimeUs);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/text/SubtitleParser", DoNotGenerateAcw=true)]
	internal class ISubtitleParserInvoker : global::Java.Lang.Object, ISubtitleParser {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/text/SubtitleParser", typeof (ISubtitleParserInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped parser's class, used by both method lookups.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.text.SubtitleParser"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISubtitleParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_canParse_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCanParse_Ljava_lang_String_Handler ()
		{
			if (cb_canParse_Ljava_lang_String_ == null)
				cb_canParse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_CanParse_Ljava_lang_String_);
			return cb_canParse_Ljava_lang_String_;
		}

		static bool n_CanParse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mimeType)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitleParser __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitleParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// mimeType is read into a managed string from a reference borrowed from the Java
			// caller.
			string mimeType = JNIEnv.GetString (native_mimeType, JniHandleOwnership.DoNotTransfer);
			return __this.CanParse (mimeType);
		}
#pragma warning restore 0169

		IntPtr id_canParse_Ljava_lang_String_;
		public unsafe bool CanParse (string mimeType)
		{
			if (id_canParse_Ljava_lang_String_ == IntPtr.Zero)
				id_canParse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "canParse", "(Ljava/lang/String;)Z");
			// A local reference to a new Java string holds mimeType until the call has finished.
			IntPtr native_mimeType = JNIEnv.NewString (mimeType);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_mimeType);
			// The result is stored before the string's local reference is deleted, because
			// deletion must come after the call but before the method returns.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_canParse_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_mimeType);
			return __ret;
		}

		static Delegate cb_parse_Ljava_io_InputStream_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_io_InputStream_Ljava_lang_String_JHandler ()
		{
			if (cb_parse_Ljava_io_InputStream_Ljava_lang_String_J == null)
				cb_parse_Ljava_io_InputStream_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr>) n_Parse_Ljava_io_InputStream_Ljava_lang_String_J);
			return cb_parse_Ljava_io_InputStream_Ljava_lang_String_J;
		}

		static IntPtr n_Parse_Ljava_io_InputStream_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_inputStream, IntPtr native_inputEncoding, long startTimeUs)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitleParser __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitleParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker.FromJniHandle presents the borrowed Java InputStream as a
			// System.IO.Stream, so the managed parser can read it with ordinary stream calls.
			System.IO.Stream inputStream = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_inputStream, JniHandleOwnership.DoNotTransfer);
			string inputEncoding = JNIEnv.GetString (native_inputEncoding, JniHandleOwnership.DoNotTransfer);
			// The managed subtitle becomes a local reference that Java receives as the return
			// value.
			return JNIEnv.ToLocalJniHandle (__this.Parse (inputStream, inputEncoding, startTimeUs));
		}
#pragma warning restore 0169

		IntPtr id_parse_Ljava_io_InputStream_Ljava_lang_String_J;
		public unsafe ISubtitle Parse (System.IO.Stream inputStream, string inputEncoding, long startTimeUs)
		{
			if (id_parse_Ljava_io_InputStream_Ljava_lang_String_J == IntPtr.Zero)
				id_parse_Ljava_io_InputStream_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/io/InputStream;Ljava/lang/String;J)Lcom/google/android/exoplayer/text/Subtitle;");
			// InputStreamAdapter.ToLocalJniHandle exposes the managed stream to Java as an
			// InputStream, returned as a local reference.
			IntPtr native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
			IntPtr native_inputEncoding = JNIEnv.NewString (inputEncoding);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_inputStream);
			__args [1] = new JValue (native_inputEncoding);
			__args [2] = new JValue (startTimeUs);
			// The subtitle wrapper takes ownership of the returned local reference
			// (TransferLocalRef). The two argument references are released afterwards, because
			// they had to stay alive through the call.
			ISubtitle __ret = global::Java.Lang.Object.GetObject<ISubtitle> (JNIEnv.CallObjectMethod (Handle, id_parse_Ljava_io_InputStream_Ljava_lang_String_J, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_inputStream);
			JNIEnv.DeleteLocalRef (native_inputEncoding);
			return __ret;
		}

	}
}
