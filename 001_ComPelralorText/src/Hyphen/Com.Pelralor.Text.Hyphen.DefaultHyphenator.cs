/*
 * Passes text to a Java hyphenator and back. GetInstance calls a static Java factory with a
 * HyphenPattern and wraps the object it returns. Hyphenate sends a string to the Java method and
 * converts the Java List it returns into IList<string>. Because Hyphenate is virtual and
 * registered with a handler, Java can also call a C# override: the call enters through
 * n_Hyphenate_Ljava_lang_String_, which finds the C# peer and calls its Hyphenate.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Hyphen {
	[global::Android.Runtime.Register ("com/pelralor/text/hyphen/DefaultHyphenator", DoNotGenerateAcw=true)]
	public partial class DefaultHyphenator : global::Java.Lang.Object, global::Com.Pelralor.Text.Hyphen.IHyphenator {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/hyphen/DefaultHyphenator", typeof (DefaultHyphenator));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DefaultHyphenator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("getInstance", "(Lcom/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern;)Lcom/pelralor/text/hyphen/DefaultHyphenator;", "")]
		public static unsafe global::Com.Pelralor.Text.Hyphen.DefaultHyphenator GetInstance (global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null pattern is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Lcom/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern;)Lcom/pelralor/text/hyphen/DefaultHyphenator;", __args);
			// A zero handle from Java becomes a null result in C#.
			return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.DefaultHyphenator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_hyphenate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHyphenate_Ljava_lang_String_Handler ()
		{
			// The delegate is built once and cached in the static field. The JNINativeWrapper
			// wrapper lets a managed exception thrown inside the callback be passed back to Java.
			if (cb_hyphenate_Ljava_lang_String_ == null)
				cb_hyphenate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Hyphenate_Ljava_lang_String_);
			return cb_hyphenate_Ljava_lang_String_;
		}

		static IntPtr n_Hyphenate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references belong to the JNI call frame, so they are read with DoNotTransfer
			// and must not be released here.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.DefaultHyphenator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The C# result becomes a new local Java List, which is handed to the Java caller as
			// the return value.
			return Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Hyphenate (p0));
		}
#pragma warning restore 0169

		[Register ("hyphenate", "(Ljava/lang/String;)Ljava/util/List;", "GetHyphenate_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> Hyphenate (string p0)
		{
			// The local string reference is deleted in finally after the call; the returned list
			// reference is adopted through TransferLocalRef.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Dispatches virtually unless this object's runtime class matches ThresholdClass
				// exactly, which keeps a C# override from calling itself in a loop.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("hyphenate.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				return Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
#pragma warning restore 1591
