/*
 * Binds a Java text-layout class so managed code and Java can call each other. In the
 * managed-to-Java direction, each property or method packs its arguments into a stack array of
 * JniArgumentValue and calls the Java method by name and JNI signature through the shared static
 * _members table. In the Java-to-managed direction, each static n_* callback gets the JNI
 * environment and object handle, finds the managed peer, calls the managed member (which may be
 * overridden in a subclass) and returns its result. The Get*Handler methods create those callback
 * delegates on first use and cache them in static fields. A nested class exposes the fields of a
 * Java inner class as properties, and an internal subclass forwards abstract members to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {
	/// <summary>
	/// Maps this managed type to the Java class named here; DoNotGenerateAcw means no Java-side
	/// class is produced for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelralor/text/SpannableDocumentLayout", DoNotGenerateAcw=true)]
	public abstract class SpannableDocumentLayout : global::Com.Pelralor.Text.IDocumentLayout {

		/// <summary>
		/// Holds the callback delegate for isTokenized; it stays null until GetIsTokenizedHandler
		/// is first called, and is then reused.
		/// </summary>
		static Delegate cb_isTokenized;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on IsTokenized; it builds the delegate
		/// once through JNINativeWrapper.CreateDelegate and returns the cached one afterwards.
		/// </summary>
		static Delegate GetIsTokenizedHandler ()
		{
			if (cb_isTokenized == null)
				cb_isTokenized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTokenized);
			return cb_isTokenized;
		}

		/// <summary>
		/// Entry point when Java calls isTokenized on an object backed by a managed subclass; the
		/// result is whatever the managed IsTokenized getter returns, including any override.
		/// </summary>
		static bool n_IsTokenized (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming handle owned by the JNI caller, so resolving the
			// peer does not release a reference this method never owned.
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTokenized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getLineForToken callback, filled lazily like the other cb_
		/// fields.
		/// </summary>
		static Delegate cb_getLineForToken_I;
#pragma warning disable 0169
		static Delegate GetGetLineForToken_IHandler ()
		{
			if (cb_getLineForToken_I == null)
				cb_getLineForToken_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetLineForToken_I);
			return cb_getLineForToken_I;
		}

		/// <summary>
		/// Passes the token index p0 unchanged to the managed GetLineForToken and returns its line
		/// number to Java.
		/// </summary>
		static int n_GetLineForToken_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLineForToken (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenAscent callback.
		/// </summary>
		static Delegate cb_getTokenAscent_I;
#pragma warning disable 0169
		static Delegate GetGetTokenAscent_IHandler ()
		{
			if (cb_getTokenAscent_I == null)
				cb_getTokenAscent_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetTokenAscent_I);
			return cb_getTokenAscent_I;
		}

		/// <summary>
		/// Forwards the token index to GetTokenAscent; the float result goes back to Java as-is.
		/// </summary>
		static float n_GetTokenAscent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenAscent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenDescent callback.
		/// </summary>
		static Delegate cb_getTokenDescent_I;
#pragma warning disable 0169
		static Delegate GetGetTokenDescent_IHandler ()
		{
			if (cb_getTokenDescent_I == null)
				cb_getTokenDescent_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetTokenDescent_I);
			return cb_getTokenDescent_I;
		}

		/// <summary>
		/// Same shape as the ascent callback, but it returns GetTokenDescent.
		/// </summary>
		static float n_GetTokenDescent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenDescent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenEnd callback.
		/// </summary>
		static Delegate cb_getTokenEnd_I;
#pragma warning disable 0169
		static Delegate GetGetTokenEnd_IHandler ()
		{
			if (cb_getTokenEnd_I == null)
				cb_getTokenEnd_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTokenEnd_I);
			return cb_getTokenEnd_I;
		}

		/// <summary>
		/// Returns the managed GetTokenEnd result for the index Java supplied.
		/// </summary>
		static int n_GetTokenEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getTokenForVertical, whose JNI signature takes a float and a
		/// TokenPosition object.
		/// </summary>
		static Delegate cb_getTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_;
#pragma warning disable 0169
		static Delegate GetGetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_Handler ()
		{
			if (cb_getTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_ == null)
				cb_getTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr, int>) n_GetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_);
			return cb_getTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_;
		}

		/// <summary>
		/// Takes two handles: one for this object and one for the TokenPosition argument. Both are
		/// turned into managed peers before the call.
		/// </summary>
		static int n_GetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_ (IntPtr jnienv, IntPtr native__this, float p0, IntPtr native_p1)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the TokenPosition argument with DoNotTransfer, the same way as __this, so
			// the caller's reference stays with the caller.
			global::Com.Pelralor.Text.IDocumentLayout.TokenPosition p1 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.TokenPosition> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenForVertical (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenStart callback.
		/// </summary>
		static Delegate cb_getTokenStart_I;
#pragma warning disable 0169
		static Delegate GetGetTokenStart_IHandler ()
		{
			if (cb_getTokenStart_I == null)
				cb_getTokenStart_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTokenStart_I);
			return cb_getTokenStart_I;
		}

		/// <summary>
		/// Returns the managed GetTokenStart result for the given index.
		/// </summary>
		static int n_GetTokenStart_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenTextAt callback, which returns an object handle rather
		/// than a primitive.
		/// </summary>
		static Delegate cb_getTokenTextAt_I;
#pragma warning disable 0169
		static Delegate GetGetTokenTextAt_IHandler ()
		{
			if (cb_getTokenTextAt_I == null)
				cb_getTokenTextAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTokenTextAt_I);
			return cb_getTokenTextAt_I;
		}

		/// <summary>
		/// Calls GetTokenTextAtFormatted, the overload that returns ICharSequence, because Java
		/// expects a CharSequence handle, not a managed string.
		/// </summary>
		static IntPtr n_GetTokenTextAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ICharSequence is converted into a local JNI reference, which is what
			// Java receives as the return value.
			return global::Android.Runtime.CharSequence.ToLocalJniHandle (__this.GetTokenTextAtFormatted (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getTokenTopAt callback.
		/// </summary>
		static Delegate cb_getTokenTopAt_I;
#pragma warning disable 0169
		static Delegate GetGetTokenTopAt_IHandler ()
		{
			if (cb_getTokenTopAt_I == null)
				cb_getTokenTopAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetTokenTopAt_I);
			return cb_getTokenTopAt_I;
		}

		/// <summary>
		/// Returns the managed GetTokenTopAt result for the given index.
		/// </summary>
		static float n_GetTokenTopAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenTopAt (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getTrimmedLength, which takes a CharSequence and two ints.
		/// </summary>
		static Delegate cb_getTrimmedLength_Ljava_lang_CharSequence_II;
#pragma warning disable 0169
		static Delegate GetGetTrimmedLength_Ljava_lang_CharSequence_IIHandler ()
		{
			if (cb_getTrimmedLength_Ljava_lang_CharSequence_II == null)
				cb_getTrimmedLength_Ljava_lang_CharSequence_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_GetTrimmedLength_Ljava_lang_CharSequence_II);
			return cb_getTrimmedLength_Ljava_lang_CharSequence_II;
		}

		/// <summary>
		/// Wraps the Java CharSequence handle as a managed ICharSequence, then passes it and both
		/// ints unchanged to the managed GetTrimmedLength.
		/// </summary>
		static int n_GetTrimmedLength_Ljava_lang_CharSequence_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pelralor.Text.SpannableDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.SpannableDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetTrimmedLength (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']"
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/SpannableDocumentLayout", typeof (global::Com.Pelralor.Text.SpannableDocumentLayout));
		/// <summary>
		/// Handle of the Java class that _members is bound to; it is read from the peer type each
		/// time rather than stored.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base wrapper whether it takes
		/// ownership of javaReference.
		/// </summary>
		protected SpannableDocumentLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/constructor[@name='SpannableDocumentLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.text.TextPaint']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/text/TextPaint;)V", "")]
		public unsafe SpannableDocumentLayout (global::Android.Content.Context p0, global::Android.Text.TextPaint p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already bound to this peer, so creating a
			// second Java object is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Two slots, one for each constructor argument; a null Context or TextPaint is passed
			// as a zero handle, that is, Java null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// GetType() is passed so that a managed subclass is created as itself and not as this
			// abstract type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", GetType (), __args);
			// TransferLocalRef makes this wrapper take over the local reference returned by
			// StartCreateInstance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle, so the Java constructor completes with the handle already
			// recorded on this peer.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", this, __args);
		}

		/// <summary>
		/// Member table used by every InstanceMethods and InstanceFields call on this type.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// Reports the Java class handle from _members; the invoker subclass overrides only
		/// ThresholdType and JniPeerMembers, so it inherits this one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members, which is this abstract class here and the
		/// invoker type in the subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='isTokenized' and count(parameter)=0]"
		public override unsafe bool IsTokenized {
			[global::Android.Runtime.Register ("isTokenized", "()Z", "GetIsTokenizedHandler")]
			get {
				// The id joins the Java method name and its JNI signature; "()Z" means no
				// arguments and a boolean result.
				const string __id = "isTokenized.()Z";
				try {

			// Virtual dispatch: if the Java object's class overrides isTokenized, that override
			// runs. Null is passed because there are no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getLineForToken' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getLineForToken", "(I)I", "GetGetLineForToken_IHandler")]
		public override unsafe int GetLineForToken (int p0)
		{
			// "(I)I" takes one int and returns one int; the index is passed through without any
			// check on this side.
			const string __id = "getLineForToken.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Calls the Java method virtually, so a managed override of GetLineForToken is
				// reached only through the Java callback path above.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenAscent' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenAscent", "(I)F", "GetGetTokenAscent_IHandler")]
		public override unsafe float GetTokenAscent (int p0)
		{
			// "(I)F": int token index in, float ascent out.
			const string __id = "getTokenAscent.(I)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenDescent' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenDescent", "(I)F", "GetGetTokenDescent_IHandler")]
		public override unsafe float GetTokenDescent (int p0)
		{
			// Same marshalling as GetTokenAscent, but it calls getTokenDescent.
			const string __id = "getTokenDescent.(I)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenEnd' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenEnd", "(I)I", "GetGetTokenEnd_IHandler")]
		public override unsafe int GetTokenEnd (int p0)
		{
			// "(I)I": returns the int end value Java computes for the token.
			const string __id = "getTokenEnd.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenForVertical' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.TokenPosition']]"
		[global::Android.Runtime.Register ("getTokenForVertical", "(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I", "GetGetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_Handler")]
		public override unsafe int GetTokenForVertical (float p0, global::Com.Pelralor.Text.IDocumentLayout.TokenPosition p1)
		{
			// The signature lists a float and then the nested TokenPosition class; the "$"
			// separates the outer class from the nested class in JNI names.
			const string __id = "getTokenForVertical.(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null TokenPosition is passed to Java as a zero handle.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenStart", "(I)I", "GetGetTokenStart_IHandler")]
		public override unsafe int GetTokenStart (int p0)
		{
			// "(I)I": returns the int start value Java computes for the token.
			const string __id = "getTokenStart.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenTextAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenTextAt", "(I)Ljava/lang/CharSequence;", "GetGetTokenTextAt_IHandler")]
		public override unsafe global::Java.Lang.ICharSequence GetTokenTextAtFormatted (int p0)
		{
			// The result type is the object type java/lang/CharSequence, so the call goes through
			// InvokeVirtualObjectMethod.
			const string __id = "getTokenTextAt.(I)Ljava/lang/CharSequence;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the managed wrapper, so
				// this method does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Convenience overload that returns a string; the ?. makes a null Java result come back as
		/// null instead of throwing.
		/// </summary>
		public string GetTokenTextAt (int p0)
		{
			return GetTokenTextAtFormatted (p0)?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTokenTopAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenTopAt", "(I)F", "GetGetTokenTopAt_IHandler")]
		public override unsafe float GetTokenTopAt (int p0)
		{
			// "(I)F": returns the float top value for the token.
			const string __id = "getTokenTopAt.(I)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='getTrimmedLength' and count(parameter)=3 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("getTrimmedLength", "(Ljava/lang/CharSequence;II)I", "GetGetTrimmedLength_Ljava_lang_CharSequence_IIHandler")]
		protected virtual unsafe int GetTrimmedLength (global::Java.Lang.ICharSequence p0, int p1, int p2)
		{
			// Protected and virtual so that subclasses can override it. Java calls reach such
			// overrides through n_GetTrimmedLength_Ljava_lang_CharSequence_II.
			const string __id = "getTrimmedLength.(Ljava/lang/CharSequence;II)I";
			// The local reference is created before the try block, so the finally block always has
			// a value to delete.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// p1 and p2 are passed in the same order as the "II" in the signature.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Deleting the local reference here keeps repeated calls from filling the JNI
				// local reference table, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// String overload: a null string stays null, and any other string is wrapped in a
		/// temporary Java.Lang.String.
		/// </summary>
		protected int GetTrimmedLength (string p0, int p1, int p2)
		{
			var p0_jls = p0 == null ? null : new global::Java.Lang.String (p0);
			// Calls the virtual ICharSequence overload, so any subclass override of it runs for
			// string callers too.
			var __result = GetTrimmedLength (p0_jls, p1, p2);
			// Disposes the temporary Java string wrapper once the call returns.
			p0_jls?.Dispose ();
			return __result;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']"
		[global::Android.Runtime.Register ("com/pelralor/text/SpannableDocumentLayout$LeadingMarginSpanDrawParameters", DoNotGenerateAcw=true)]
		public class LeadingMarginSpanDrawParameters : global::Java.Lang.Object {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='baseline']"
			[global::Android.Runtime.Register ("baseline")]
			public int Baseline {
				get {
					return _members.InstanceFields.GetInt32Value ("baseline.I", this);
				}
				set {
					// Writes the Java field straight away, so Java code that reads baseline sees
					// the new value at once.
					_members.InstanceFields.SetValue ("baseline.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='bottom']"
			[global::Android.Runtime.Register ("bottom")]
			public int Bottom {
				get {
					// Same field access pattern as Baseline, for the int field bottom.
					return _members.InstanceFields.GetInt32Value ("bottom.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("bottom.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='dir']"
			[global::Android.Runtime.Register ("dir")]
			public int Dir {
				get {
					// Int field dir, accessed in the same way.
					return _members.InstanceFields.GetInt32Value ("dir.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("dir.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='end']"
			[global::Android.Runtime.Register ("end")]
			public int End {
				get {
					// Int field end, accessed in the same way.
					return _members.InstanceFields.GetInt32Value ("end.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("end.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='first']"
			[global::Android.Runtime.Register ("first")]
			public bool First {
				get {
					// The Z in "first.Z" is the JNI code for boolean, so this uses GetBooleanValue
					// instead of the int accessor.
					return _members.InstanceFields.GetBooleanValue ("first.Z", this);
				}
				set {
					_members.InstanceFields.SetValue ("first.Z", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='span']"
			[global::Android.Runtime.Register ("span")]
			public global::Android.Text.Style.ILeadingMarginSpan Span {
				get {
					// Reads the object field as a new local reference; TransferLocalRef hands that
					// reference to the returned wrapper.
					return global::Java.Lang.Object.GetObject<global::Android.Text.Style.ILeadingMarginSpan> (_members.InstanceFields.GetObjectValue ("span.Landroid/text/style/LeadingMarginSpan;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// A local reference is made for the duration of the write; once set, the Java
					// field holds its own reference to the object.
					IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("span.Landroid/text/style/LeadingMarginSpan;", this, new JniObjectReference (local_value));
					} finally {
						// Frees the temporary local reference whether or not SetValue succeeds.
						JNIEnv.DeleteLocalRef (local_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='start']"
			[global::Android.Runtime.Register ("start")]
			public int Start {
				get {
					// Int field start, accessed in the same way.
					return _members.InstanceFields.GetInt32Value ("start.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("start.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='top']"
			[global::Android.Runtime.Register ("top")]
			public int Top {
				get {
					// Int field top, accessed in the same way.
					return _members.InstanceFields.GetInt32Value ("top.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("top.I", this, value);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/field[@name='x']"
			[global::Android.Runtime.Register ("x")]
			public int X {
				get {
					// Int field x, accessed in the same way.
					return _members.InstanceFields.GetInt32Value ("x.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("x.I", this, value);
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']"
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/SpannableDocumentLayout$LeadingMarginSpanDrawParameters", typeof (global::Com.Pelralor.Text.SpannableDocumentLayout.LeadingMarginSpanDrawParameters));
			/// <summary>
			/// Java class handle of the inner class, read from this nested type's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Reports the managed nested type recorded in its own _members, not the outer class's
			/// table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java instance of the inner class; transfer decides the ownership
			/// of javaReference.
			/// </summary>
			protected LeadingMarginSpanDrawParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public override JniPeerMembers JniPeerMembers {
				get {return _members;}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters']/constructor[@name='SpannableDocumentLayout.LeadingMarginSpanDrawParameters' and count(parameter)=10 and parameter[1][@type='com.pelralor.text.SpannableDocumentLayout'] and parameter[2][@type='android.text.style.LeadingMarginSpan'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='boolean']]"
			[global::Android.Runtime.Register (".ctor", "(Lcom/pelralor/text/SpannableDocumentLayout;Landroid/text/style/LeadingMarginSpan;IIIIIIIZ)V", "")]
			public unsafe LeadingMarginSpanDrawParameters (global::Com.Pelralor.Text.SpannableDocumentLayout __self, global::Android.Text.Style.ILeadingMarginSpan p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, bool p9) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Builds the signature at run time from the declaring type's JNI name. For this
				// type it yields
				// "(Lcom/pelralor/text/SpannableDocumentLayout;Landroid/text/style/LeadingMarginSpan;IIIIIIIZ)V":
				// the outer instance, the span, seven ints and a boolean.
				string __id = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";Landroid/text/style/LeadingMarginSpan;IIIIIIIZ)V";
				// As in the outer constructor, an existing handle means the Java object already
				// exists and none is created.
				if (Handle != IntPtr.Zero)
					return;

				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				// The Java inner-class constructor takes the enclosing SpannableDocumentLayout as
				// its first argument; a null __self is passed as a zero handle.
				__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				// The final boolean fills the Z slot, the last parameter in the signature.
				__args [9] = new JniArgumentValue (p9);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Takes ownership of the new Java object's local reference before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']"
	[global::Android.Runtime.Register ("com/pelralor/text/SpannableDocumentLayout", DoNotGenerateAcw=true)]
	internal class SpannableDocumentLayoutInvoker : SpannableDocumentLayout {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']"
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/SpannableDocumentLayout", typeof (SpannableDocumentLayoutInvoker));
		/// <summary>
		/// Wraps a Java object as the abstract SpannableDocumentLayout type so that its abstract
		/// members can be called from managed code.
		/// </summary>
		public SpannableDocumentLayoutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns this class's own member table, so the calls below are bound to the invoker type.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// Reports the invoker as the managed type, not the abstract base.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='onDraw' and count(parameter)=3 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;II)V", "GetOnDraw_Landroid_graphics_Canvas_IIHandler")]
		protected override unsafe void OnDraw (global::Android.Graphics.Canvas p0, int p1, int p2)
		{
			// "(Landroid/graphics/Canvas;II)V": a Canvas and two ints, with no return value.
			const string __id = "onDraw.(Landroid/graphics/Canvas;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Canvas is sent as a zero handle; the two ints follow in signature order.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Abstract dispatch always runs the implementation on the Java object's own class,
				// since the base declares no body to fall back on.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='onLayoutParamsChange' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onLayoutParamsChange", "()V", "GetOnLayoutParamsChangeHandler")]
		public override unsafe void OnLayoutParamsChange ()
		{
			// "()V": no arguments and no result, so null is passed for the argument array.
			const string __id = "onLayoutParamsChange.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='onMeasure' and count(parameter)=2 and parameter[1][@type='com.pelralor.text.IDocumentLayout.IProgress'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.ICancel']]"
		[global::Android.Runtime.Register ("onMeasure", "(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", "GetOnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler")]
		protected override unsafe bool OnMeasure (global::Com.Pelralor.Text.IDocumentLayout.IProgress p0, global::Com.Pelralor.Text.IDocumentLayout.ICancel p1)
		{
			// Both arguments are nested interface types of IDocumentLayout; the Z at the end of
			// the signature means a boolean result.
			const string __id = "onMeasure.(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null progress or cancel objects are passed as zero handles, which Java receives
				// as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The boolean Java returns is handed back unchanged to the managed caller.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='SpannableDocumentLayout']/method[@name='onTextChange' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onTextChange", "()V", "GetOnTextChangeHandler")]
		public override unsafe void OnTextChange ()
		{
			// Same shape as OnLayoutParamsChange: no arguments and no result, called through
			// abstract dispatch.
			const string __id = "onTextChange.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

	}

}
