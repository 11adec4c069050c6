/*
 * Exposes a Java text layout class to managed code. The constructor creates the Java object, and
 * each token or line query packs its arguments into a JNI argument array and forwards them through
 * _members to the Java method named in its identifier string. The Java object does all the layout
 * work; managed code only marshals values in and out. Managed subclasses may override the queries,
 * and each Register attribute ties a Java method to the handler that routes Java calls to such an
 * override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {
	/// <summary>
	/// Binds the existing Java class, so DoNotGenerateAcw stops a Java wrapper class being generated
	/// for it. It stays abstract to mirror Java; Java reaches managed overrides through the handlers
	/// IDocumentLayout declares. Instances whose concrete Java class has no managed type are wrapped
	/// by StringDocumentLayoutInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelralor/text/StringDocumentLayout", DoNotGenerateAcw=true)]
	public abstract class StringDocumentLayout : global::Com.Pelralor.Text.IDocumentLayout {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']"
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/StringDocumentLayout", typeof (global::Com.Pelralor.Text.StringDocumentLayout));

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether the reference passed in
		/// is taken over or left to the caller.
		/// </summary>
		protected StringDocumentLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/constructor[@name='StringDocumentLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.text.TextPaint']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/text/TextPaint;)V", "")]
		public unsafe StringDocumentLayout (global::Android.Content.Context p0, global::Android.Text.TextPaint p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this peer for an object Java
			// created itself, so no second Java object is made then.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null argument is passed as a zero handle, which Java receives as null; otherwise
			// the cast to Java.Lang.Object yields the Java handle.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Passing GetType() lets the runtime use the Java class of the actual managed type, so
			// a managed subclass gets an instance of its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", GetType (), __args);
			// The peer takes over the local reference returned by the start step; the handle has
			// to be set before the finish step runs the constructor on this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same signature and arguments.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", this, __args);
		}

		/// <summary>
		/// Gives the runtime this class's Java type and method cache, used by every call below.
		/// </summary>
		public override JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the bound Java class and managed type, against
		/// which the runtime compares this object's own type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='isTokenized' and count(parameter)=0]"
		public override unsafe bool IsTokenized {
			// Links the Java getter to the handler through which Java reaches a managed override
			// of it.
			[global::Android.Runtime.Register ("isTokenized", "()Z", "GetIsTokenizedHandler")]
			get {
				// The identifier is the Java name and JNI signature joined by a dot; _members
				// resolves it to a method id.
				const string __id = "isTokenized.()Z";
				// The call is virtual when this object is exactly the bound type; for a managed
				// subclass it calls this class's Java method non-virtually, so an override that
				// calls base does not loop back into itself.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getLineForToken' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getLineForToken", "(I)I", "GetGetLineForToken_IHandler")]
		public override unsafe int GetLineForToken (int p0)
		{
			const string __id = "getLineForToken.(I)I";
			// One stack slot per Java parameter, held only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java int result unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenAscent' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenAscent", "(I)F", "GetGetTokenAscent_IHandler")]
		public override unsafe float GetTokenAscent (int p0)
		{
			const string __id = "getTokenAscent.(I)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns the Java float result unchanged; GetTokenDescent and GetTokenTopAt follow
			// the same pattern.
			return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenDescent' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenDescent", "(I)F", "GetGetTokenDescent_IHandler")]
		public override unsafe float GetTokenDescent (int p0)
		{
			const string __id = "getTokenDescent.(I)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenEnd' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenEnd", "(I)I", "GetGetTokenEnd_IHandler")]
		public override unsafe int GetTokenEnd (int p0)
		{
			const string __id = "getTokenEnd.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenForVertical' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.TokenPosition']]"
		[global::Android.Runtime.Register ("getTokenForVertical", "(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I", "GetGetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_Handler")]
		public override unsafe int GetTokenForVertical (float p0, global::Com.Pelralor.Text.IDocumentLayout.TokenPosition p1)
		{
			// In the JNI signature the nested Java type TokenPosition is written with a dollar
			// sign after its enclosing type.
			const string __id = "getTokenForVertical.(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			// A null position is sent as a zero handle, that is a Java null.
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenStart", "(I)I", "GetGetTokenStart_IHandler")]
		public override unsafe int GetTokenStart (int p0)
		{
			const string __id = "getTokenStart.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenTextAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenTextAt", "(I)Ljava/lang/CharSequence;", "GetGetTokenTextAt_IHandler")]
		public override unsafe global::Java.Lang.ICharSequence GetTokenTextAtFormatted (int p0)
		{
			const string __id = "getTokenTextAt.(I)Ljava/lang/CharSequence;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The Java result arrives as a local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject takes over that local reference and returns a managed wrapper typed as
			// ICharSequence; a zero handle gives null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='StringDocumentLayout']/method[@name='getTokenTopAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("getTokenTopAt", "(I)F", "GetGetTokenTopAt_IHandler")]
		public override unsafe float GetTokenTopAt (int p0)
		{
			const string __id = "getTokenTopAt.(I)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
		}
	}
}
