/*
 * Wraps a Java class that implements IHyphenator. C# code obtains it only through the static
 * Instance property, since no public constructor is exposed. Each read of Instance calls the
 * static Java getInstance and wraps what it returns. Hyphenate forwards a string and converts the
 * returned Java List into IList<string>. Its registered handler lets Java reach a C# override
 * through the same n_Hyphenate_Ljava_lang_String_ path as in DefaultHyphenator.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Hyphen {
	[global::Android.Runtime.Register ("com/pelralor/text/hyphen/SqueezeHyphenator", DoNotGenerateAcw=true)]
	public class SqueezeHyphenator : global::Java.Lang.Object, global::Com.Pelralor.Text.Hyphen.IHyphenator {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/hyphen/SqueezeHyphenator", typeof (SqueezeHyphenator));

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

		protected SqueezeHyphenator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Every read makes a new static JNI call; code that needs the object repeatedly can keep
		/// the returned reference instead of reading the property in a loop.
		/// </summary>
		public static unsafe global::Com.Pelralor.Text.Hyphen.SqueezeHyphenator Instance {
			[Register ("getInstance", "()Lcom/pelralor/text/hyphen/SqueezeHyphenator;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/pelralor/text/hyphen/SqueezeHyphenator;";
				// The null argument pointer matches the empty parameter list in the signature.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.SqueezeHyphenator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_hyphenate_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHyphenate_Ljava_lang_String_Handler ()
		{
			if (cb_hyphenate_Ljava_lang_String_ == null)
				cb_hyphenate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Hyphenate_Ljava_lang_String_);
			return cb_hyphenate_Ljava_lang_String_;
		}

		static IntPtr n_Hyphenate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The peer and string are read with DoNotTransfer because the JNI frame owns both
			// references.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.SqueezeHyphenator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Hyphenate (p0));
		}
#pragma warning restore 0169

		[Register ("hyphenate", "(Ljava/lang/String;)Ljava/util/List;", "GetHyphenate_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> Hyphenate (string p0)
		{
			// The local string reference lives only for the call and is deleted in finally, even
			// if Java throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Dispatches virtually unless the runtime class equals ThresholdClass, so an
				// override in a C# subclass is not re-entered through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("hyphenate.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				return Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
#pragma warning restore 1591
