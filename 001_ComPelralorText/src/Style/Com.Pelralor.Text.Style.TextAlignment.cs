/*
 * Lets C# use a Java enum of four text alignments and an abstract Java span class that reports one
 * of them. TextAlignment reads its constants from Java static fields and converts them to and from
 * ints and names through the Java getById, getId and valueOf methods; Values converts the Java
 * array into a C# array. TextAlignmentSpan implements the Android IAlignmentSpan interface, and
 * its Alignment property calls the Java getAlignment. Its TextAlignment property is abstract. A C#
 * subclass can supply it, with Java reaching the override through the registered handlers.
 * Otherwise TextAlignmentSpanInvoker wraps a Java instance and forwards the call to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Style {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']"
	[Register ("com/pelralor/text/style/TextAlignment", DoNotGenerateAcw=true)]
	public sealed class TextAlignment : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/field[@name='CENTER']"
		[Register ("CENTER")]
		public static global::Com.Pelralor.Text.Style.TextAlignment Center {
			// Each constant is read from its Java static field on every access, and the returned
			// local reference is adopted by the wrapper.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (_members.StaticFields.GetObjectValue ("CENTER.Lcom/pelralor/text/style/TextAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/field[@name='JUSTIFIED']"
		[Register ("JUSTIFIED")]
		public static global::Com.Pelralor.Text.Style.TextAlignment Justified {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (_members.StaticFields.GetObjectValue ("JUSTIFIED.Lcom/pelralor/text/style/TextAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static global::Com.Pelralor.Text.Style.TextAlignment Left {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (_members.StaticFields.GetObjectValue ("LEFT.Lcom/pelralor/text/style/TextAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static global::Com.Pelralor.Text.Style.TextAlignment Right {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (_members.StaticFields.GetObjectValue ("RIGHT.Lcom/pelralor/text/style/TextAlignment;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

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

		/// <summary>
		/// Internal, so C# code cannot create new enum values; only Java references to existing
		/// constants are wrapped.
		/// </summary>
		internal TextAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/method[@name='getById' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getById", "(I)Lcom/pelralor/text/style/TextAlignment;", "")]
		public static unsafe global::Com.Pelralor.Text.Style.TextAlignment GetById (int p0)
		{
			// The int is sent to Java unchanged, so the mapping from ids to constants is defined
			// by Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getById.(I)Lcom/pelralor/text/style/TextAlignment;", __args);
			// If Java returns null, the zero handle becomes a null TextAlignment.
			return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/method[@name='getId' and count(parameter)=0]"
		public unsafe int Id {
			// Each read calls Java getId; together with GetById it lets a constant be stored as an
			// int and restored.
			[Register ("getId", "()I", "GetGetIdHandler")]
			get {
				const string __id = "getId.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/pelralor/text/style/TextAlignment;", "")]
		public static unsafe global::Com.Pelralor.Text.Style.TextAlignment ValueOf (string p0)
		{
			// The name becomes a local Java string that is deleted in finally. A name that matches
			// no constant makes the Java enum valueOf throw IllegalArgumentException, which
			// reaches the caller as an exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pelralor/text/style/TextAlignment;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignment']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/pelralor/text/style/TextAlignment;", "")]
		public static unsafe global::Com.Pelralor.Text.Style.TextAlignment[] Values ()
		{
			// GetArray adopts the local array reference and builds a C# array, in Java declaration
			// order, with one peer per element.
			return (global::Com.Pelralor.Text.Style.TextAlignment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pelralor/text/style/TextAlignment;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pelralor.Text.Style.TextAlignment));
		}

		/// <summary>
		/// Shared by every static and instance member of the enum to resolve fields and methods by
		/// JNI name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/style/TextAlignment", typeof (TextAlignment));

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignmentSpan']"
	[global::Android.Runtime.Register ("com/pelralor/text/style/TextAlignmentSpan", DoNotGenerateAcw=true)]
	public abstract class TextAlignmentSpan : global::Java.Lang.Object, global::Android.Text.Style.IAlignmentSpan {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignmentSpan']/method[@name='getAlignment' and count(parameter)=0]"
		public virtual unsafe global::Android.Text.Layout.Alignment Alignment {
			// Registered with a handler, so Java code asking the span for its alignment reaches a
			// C# override when there is one.
			[Register ("getAlignment", "()Landroid/text/Layout$Alignment;", "GetGetAlignmentHandler")]
			get {
				const string __id = "getAlignment.()Landroid/text/Layout$Alignment;";
				// Dispatches virtually to the Java getAlignment unless the runtime class is a C#
				// subclass that overrides this property.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Text.Layout.Alignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignmentSpan']/method[@name='getTextAlignment' and count(parameter)=0]"
		public abstract global::Com.Pelralor.Text.Style.TextAlignment TextAlignment {
			// Every C# subclass must return one of the TextAlignment constants here. Java calls
			// reach it through GetGetTextAlignmentHandler and n_GetTextAlignment.
			[Register ("getTextAlignment", "()Lcom/pelralor/text/style/TextAlignment;", "GetGetTextAlignmentHandler")]
			get;
		}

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

		/// <summary>
		/// Used by the runtime and by TextAlignmentSpanInvoker to wrap an existing Java span
		/// without running a Java constructor.
		/// </summary>
		protected TextAlignmentSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignmentSpan']/constructor[@name='TextAlignmentSpan' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TextAlignmentSpan () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means Java created the object first, so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// Passing GetType() makes the Java object's class match the C# subclass, so Java
				// calls to its methods are routed back to the C# overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getAlignment;
#pragma warning disable 0169
		static Delegate GetGetAlignmentHandler ()
		{
			// Built once and cached; the wrapper carries managed exceptions from the callback back
			// to Java.
			if (cb_getAlignment == null)
				cb_getAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlignment);
			return cb_getAlignment;
		}

		static IntPtr n_GetAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.Style.TextAlignmentSpan __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignmentSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The returned Alignment is converted to a new local Java reference that the Java
			// caller receives; a null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Alignment);
		}
#pragma warning restore 0169

		static Delegate cb_getTextAlignment;
#pragma warning disable 0169
		static Delegate GetGetTextAlignmentHandler ()
		{
			if (cb_getTextAlignment == null)
				cb_getTextAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextAlignment);
			return cb_getTextAlignment;
		}

		static IntPtr n_GetTextAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.Style.TextAlignmentSpan __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignmentSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as n_GetAlignment, applied to the value returned by the C# override
			// of TextAlignment.
			return JNIEnv.ToLocalJniHandle (__this.TextAlignment);
		}
#pragma warning restore 0169

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/style/TextAlignmentSpan", typeof (TextAlignmentSpan));

	}

	/// <summary>
	/// A concrete class the runtime can instantiate when it must wrap a Java TextAlignmentSpan
	/// object, since the abstract class itself cannot be created.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelralor/text/style/TextAlignmentSpan", DoNotGenerateAcw=true)]
	internal class TextAlignmentSpanInvoker : TextAlignmentSpan {
		public TextAlignmentSpanInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returns the invoker's own member table, so lookups resolve against the invoker type
		/// rather than the abstract base.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text.style']/class[@name='TextAlignmentSpan']/method[@name='getTextAlignment' and count(parameter)=0]"
		public override unsafe global::Com.Pelralor.Text.Style.TextAlignment TextAlignment {
			[Register ("getTextAlignment", "()Lcom/pelralor/text/style/TextAlignment;", "GetGetTextAlignmentHandler")]
			get {
				const string __id = "getTextAlignment.()Lcom/pelralor/text/style/TextAlignment;";
				// Always dispatches virtually, so the Java subclass's own getTextAlignment
				// implementation runs.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the base _members with a table whose managed peer type is the invoker, which
		/// ThresholdType reports.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/style/TextAlignmentSpan", typeof (TextAlignmentSpanInvoker));
	}

}
#pragma warning restore 1591
