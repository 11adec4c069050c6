/*
 * Declares the C# side of a Java interface with one method. It also supplies IHyphenatorInvoker,
 * which wraps any Java object that implements the interface so C# can call Hyphenate on it. The
 * invoker checks the instance's type as it is built and keeps a global reference to the object's
 * runtime class. It looks up the method ID against that class the first time Hyphenate runs, and
 * Dispose releases the global reference. The interface method's Register attribute names the
 * invoker's static handler, so Java calls on a C# implementation go through
 * n_Hyphenate_Ljava_lang_String_.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Hyphen {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelralor.text.hyphen']/interface[@name='IHyphenator']"
	[Register ("com/pelralor/text/hyphen/IHyphenator", "", "Com.Pelralor.Text.Hyphen.IHyphenatorInvoker")]
	public interface IHyphenator : IJavaObject, IDisposable {
		
		[Register ("hyphenate", "(Ljava/lang/String;)Ljava/util/List;", "GetHyphenate_Ljava_lang_String_Handler:Com.Pelralor.Text.Hyphen.IHyphenatorInvoker, Android-TextJustify")]
		global::System.Collections.Generic.IList<string> Hyphenate (string p0);

	}

	[global::Android.Runtime.Register ("com/pelralor/text/hyphen/IHyphenator", DoNotGenerateAcw=true)]
	internal class IHyphenatorInvoker : global::Java.Lang.Object, global::Com.Pelralor.Text.Hyphen.IHyphenator {

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/hyphen/IHyphenator", typeof (IHyphenatorInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped instance rather than the interface, so
		/// threshold checks compare against the real object type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference owned by this invoker; it is non-zero from construction until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static Com.Pelralor.Text.Hyphen.IHyphenator GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.Hyphen.IHyphenator> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle. A handle to an object that
			// doesn't implement the interface throws InvalidCastException without being adopted.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelralor.text.hyphen.IHyphenator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is released once, and the field is zeroed, so a repeated Dispose does
			// not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IHyphenatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame. It is promoted to a global reference for later calls, and the local copy is
			// then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
			// The native this is resolved to whichever C# object implements the interface, and the
			// call is then dispatched through the interface.
			global::Com.Pelralor.Text.Hyphen.IHyphenator __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.IHyphenator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Hyphenate (p0));
		}
#pragma warning restore 0169

		IntPtr id_hyphenate_Ljava_lang_String_;
		public unsafe global::System.Collections.Generic.IList<string> Hyphenate (string p0)
		{
			// The method ID is resolved once per invoker against the runtime class and cached.
			// Later calls skip the lookup because IDs stay valid while the class is loaded.
			if (id_hyphenate_Ljava_lang_String_ == IntPtr.Zero)
				id_hyphenate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "hyphenate", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// TransferLocalRef hands the returned list reference to the JavaList wrapper; the
			// string reference is deleted separately after the call.
			var __rm = Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_hyphenate_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

	}

}
#pragma warning restore 1591
