/*
 * Binds the Java TextRenderer callback, whose single method onCues receives a list of cues.
 * ITextRendererInvoker passes a managed IList<Cue> to a Java renderer as a temporary
 * java.util.List local reference and deletes that reference once the call returns. For a managed
 * renderer, the handler and n_OnCues present the incoming Java list as IList<Cue> before calling
 * OnCues.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Google.Android.Exoplayer.Text;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Text {
	[Register ("com/google/android/exoplayer/text/TextRenderer", "", "Com.Google.Android.Exoplayer.Text.ITextRendererInvoker")]
	public interface ITextRenderer : IJavaObject
	{
		/// <summary>
		/// "(Ljava/util/List;)V": the list crosses as a raw java.util.List, and the element type
		/// Cue applies only on the managed side.
		/// </summary>
		[Register ("onCues", "(Ljava/util/List;)V", "GetOnCues_Ljava_util_List_Handler:Com.Google.Android.Exoplayer.Text.ITextRendererInvoker, ExoPlayerBinding")]
		void OnCues (IList<Cue> cues);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/text/TextRenderer", DoNotGenerateAcw=true)]
	internal class ITextRendererInvoker : global::Java.Lang.Object, ITextRenderer {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/text/TextRenderer", typeof (ITextRendererInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference for the wrapped renderer, released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.text.TextRenderer"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITextRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onCues_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnCues_Ljava_util_List_Handler ()
		{
			if (cb_onCues_Ljava_util_List_ == null)
				cb_onCues_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCues_Ljava_util_List_);
			return cb_onCues_Ljava_util_List_;
		}

		static void n_OnCues_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cues)
		{
			Com.Google.Android.Exoplayer.Text.ITextRenderer __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ITextRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list reference is borrowed from the Java caller (DoNotTransfer), so the managed
			// wrapper does not take it over.
			IList<Cue> cues = global::Android.Runtime.JavaList<Cue>.FromJniHandle (native_cues, JniHandleOwnership.DoNotTransfer);
			__this.OnCues (cues);
		}
#pragma warning restore 0169

		IntPtr id_onCues_Ljava_util_List_;
		public unsafe void OnCues (IList<Cue> cues)
		{
			if (id_onCues_Ljava_util_List_ == IntPtr.Zero)
				id_onCues_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onCues", "(Ljava/util/List;)V");
			// ToLocalJniHandle produces a local reference for cues, which is kept until after the
			// call and then released.
			IntPtr native_cues = global::Android.Runtime.JavaList<Cue>.ToLocalJniHandle (cues);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_cues);
			JNIEnv.CallVoidMethod  (Handle, id_onCues_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_cues);
		}

	}
}
