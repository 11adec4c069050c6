/*
 * Makes a Java text-layout class and its nested types usable from C#, with calls going both ways.
 * Outbound members pack their arguments into JNI values and call Java through the shared _members
 * table, keyed by "name.signature" strings. Inbound, each overridable Java method has a cached
 * delegate from a Get…Handler method and a static n_… callback that finds the C# peer and calls
 * its member. IDocumentLayout is abstract, so a C# subclass must supply the token queries, OnDraw,
 * OnMeasure and the change notifications. LayoutParams carries the layout options, TokenPosition
 * wraps a Java enum, and two invoker classes wrap Java implementations of ICancel and IProgress.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Pelralor.Text {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']"
	[Register ("com/pelralor/text/IDocumentLayout", DoNotGenerateAcw=true)]
	public abstract class IDocumentLayout : global::Java.Lang.Object {

		/// <summary>
		/// One table shared by all instances and by the static callbacks below. It resolves the
		/// Java class once and caches method and field IDs under the keys passed to InstanceMethods
		/// and InstanceFields. Each key must match a real Java member and its JNI signature
		/// exactly, or that call fails the first time it is made.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/IDocumentLayout", typeof (IDocumentLayout));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same table, for code that needs a class
		/// reference rather than a C# peer.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object plumbing at this class's member table instead of the
		/// table for java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and which managed type
		/// these members belong to. The runtime uses this to tell a plain wrapper from an instance
		/// of a C# subclass when it chooses how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is IDocumentLayout itself, so any other runtime type of this object
		/// means a C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the reference or only borrows it.
		/// </summary>
		protected IDocumentLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/constructor[@name='IDocumentLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.text.TextPaint']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/text/TextPaint;)V", "")]
		public unsafe IDocumentLayout (global::Android.Content.Context p0, global::Android.Text.TextPaint p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java created the object first and the runtime is
			// now building its C# peer. Creating a second Java object here would leave the first
			// one without a peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two arguments live on the stack only for this call. A null Context or
				// TextPaint is sent to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The class is abstract, so GetType() is always a C# subclass. The Java object is
				// therefore created for the Java type registered for that subclass, not for
				// IDocumentLayout itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", GetType (), __args);
				// TransferLocalRef lets the peer take over the local reference returned by
				// creation. This step must come before FinishCreateInstance, so that a callback
				// made by the Java constructor into an overridden method already finds this
				// instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments, running the Java
				// constructor if the start step only allocated the object.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/text/TextPaint;)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the marshalling delegate for isTokenized once it is built; it stays null until the
		/// runtime first asks for it.
		/// </summary>
		static Delegate cb_isTokenized;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by the name given as the third argument of the Register attribute on
		/// IsTokenized and never called directly. The delegate is built on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate GetIsTokenizedHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_IsTokenized so that a managed exception
			// thrown by the C# property is reported to Java instead of escaping through the native
			// frame.
			if (cb_isTokenized == null)
				cb_isTokenized = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTokenized);
			return cb_isTokenized;
		}

		/// <summary>
		/// Entry point Java uses when isTokenized is called on an object whose class is a C#
		/// subclass. The first two arguments are the JNI environment and the Java reference to that
		/// object.
		/// </summary>
		static bool n_IsTokenized (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the calling JNI frame; GetObject
			// finds the C# peer already registered for that Java object.
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is abstract, so the answer always comes from the subclass
			// implementation.
			return __this.IsTokenized;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='isTokenized' and count(parameter)=0]"
		public abstract bool IsTokenized {
			// Ties Java isTokenized with signature ()Z to GetIsTokenizedHandler. There is no Java
			// body to call from C#, so the getter has no implementation here.
			[Register ("isTokenized", "()Z", "GetIsTokenizedHandler")]
			get;
		}

		/// <summary>
		/// Cache for the getLineCount callback delegate. LineCount has a Java implementation, so
		/// Java uses this path only when a C# subclass overrides the property.
		/// </summary>
		static Delegate cb_getLineCount;
#pragma warning disable 0169
		static Delegate GetGetLineCountHandler ()
		{
			// Built lazily like the isTokenized handler. The Func type lists the environment, the
			// object reference and an int result, matching ()I.
			if (cb_getLineCount == null)
				cb_getLineCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLineCount);
			return cb_getLineCount;
		}

		static int n_GetLineCount (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the existing C# peer without taking ownership of the frame's reference.
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so the C# override that caused Java to route here supplies the count.
			return __this.LineCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getMeasuredHeight, used when a C# subclass overrides MeasuredHeight.
		/// </summary>
		static Delegate cb_getMeasuredHeight;
#pragma warning disable 0169
		static Delegate GetGetMeasuredHeightHandler ()
		{
			if (cb_getMeasuredHeight == null)
				cb_getMeasuredHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMeasuredHeight);
			return cb_getMeasuredHeight;
		}

		static int n_GetMeasuredHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's int is returned to Java as a JNI int with no conversion.
			return __this.MeasuredHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for getPaint; the delegate returns an IntPtr because the Java result is
		/// an object reference.
		/// </summary>
		static Delegate cb_getPaint;
#pragma warning disable 0169
		static Delegate GetGetPaintHandler ()
		{
			if (cb_getPaint == null)
				cb_getPaint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPaint);
			return cb_getPaint;
		}

		static IntPtr n_GetPaint (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the object whose getPaint Java is calling.
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference that Java owns as the method's return
			// value. A null Paint is returned as a null reference.
			return JNIEnv.ToLocalJniHandle (__this.Paint);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getLineCount' and count(parameter)=0]"
		public virtual unsafe int LineCount {
			// Bound to Java getLineCount ()I. The handler name lets Java call a C# override of
			// this property.
			[Register ("getLineCount", "()I", "GetGetLineCountHandler")]
			get {
				// Null arguments, because the Java method takes none. When this is a C# subclass,
				// the call goes non-virtually to the Java implementation in this class, so an
				// override that calls base.LineCount does not loop back into itself through Java.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getLineCount.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getMeasuredHeight' and count(parameter)=0]"
		public virtual unsafe int MeasuredHeight {
			// Bound to Java getMeasuredHeight ()I, with its own handler for C# overrides.
			[Register ("getMeasuredHeight", "()I", "GetGetMeasuredHeightHandler")]
			get {
				// Follows the same dispatch rule as LineCount; the int comes straight from Java.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMeasuredHeight.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getPaint' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Paint Paint {
			// The Java method is declared to return a Paint, although the constructor takes a
			// TextPaint.
			[Register ("getPaint", "()Landroid/graphics/Paint;", "GetGetPaintHandler")]
			get {
				// Java returns a local reference. GetObject with TransferLocalRef wraps it,
				// reusing the existing peer for that object when there is one, and releases the
				// local reference. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPaint.()Landroid/graphics/Paint;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getText, used when a C# subclass overrides the TextFormatted getter.
		/// </summary>
		static Delegate cb_getText;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
			return cb_getText;
		}

		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the Java object whose getText is being called.
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// CharSequence.ToLocalJniHandle turns the returned ICharSequence into a local
			// reference that Java owns as the return value.
			return CharSequence.ToLocalJniHandle (__this.TextFormatted);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for setText, the setter half of TextFormatted.
		/// </summary>
		static Delegate cb_setText_Ljava_lang_CharSequence_;
#pragma warning disable 0169
		static Delegate GetSetText_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_setText_Ljava_lang_CharSequence_ == null)
				cb_setText_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetText_Ljava_lang_CharSequence_);
			// The Action type has no result, matching the V return of setText.
			return cb_setText_Ljava_lang_CharSequence_;
		}

		/// <summary>
		/// Called from Java when setText reaches a C# override; native_p0 is the Java CharSequence
		/// argument.
		/// </summary>
		static void n_SetText_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrapped as ICharSequence with DoNotTransfer, since the caller still owns the
			// argument reference.
			global::Java.Lang.ICharSequence p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the C# setter override.
			__this.TextFormatted = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getText' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.ICharSequence TextFormatted {
			// Bound to Java getText, whose declared return is CharSequence.
			[Register ("getText", "()Ljava/lang/CharSequence;", "GetGetTextHandler")]
			get {
				// The result is wrapped through the ICharSequence interface, so any Java
				// CharSequence implementation can come back, not only a String.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getText.()Ljava/lang/CharSequence;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Java setText accepts any CharSequence; the Text property below is the plain string
			// view of the same value.
			[Register ("setText", "(Ljava/lang/CharSequence;)V", "GetSetText_Ljava_lang_CharSequence_Handler")]
			set {
				// Local reference for the new value, passed as the only argument.
				IntPtr native_value = CharSequence.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Dispatched like LineCount, so a C# subclass reaches the Java setText in this
					// class.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setText.(Ljava/lang/CharSequence;)V", this, __args);
				} finally {
					// Deleted in finally, so the local reference is released even when setText
					// throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public string Text {
			// A null text stays null. Otherwise ToString gives only the characters, so any span
			// styling carried by the CharSequence is not part of the string.
			get { var value = TextFormatted; return value == null ? null : value.ToString (); }
			// Wraps the string in a temporary Java.Lang.String, assigns it through TextFormatted,
			// then disposes the wrapper. Disposing drops only the C# side's reference, so a Java
			// object kept by setText stays alive on the Java side. A null string is passed as
			// null.
			set { var value_java = value == null ? null : new Java.Lang.String (value); TextFormatted = value_java; if (value_java != null) value_java.Dispose (); }
		}

		/// <summary>
		/// Callback cache for draw, used when a C# subclass overrides Draw.
		/// </summary>
		static Delegate cb_draw_Landroid_graphics_Canvas_II;
#pragma warning disable 0169
		static Delegate GetDraw_Landroid_graphics_Canvas_IIHandler ()
		{
			// The Action type carries the Canvas reference and two ints, matching
			// (Landroid/graphics/Canvas;II)V.
			if (cb_draw_Landroid_graphics_Canvas_II == null)
				cb_draw_Landroid_graphics_Canvas_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Draw_Landroid_graphics_Canvas_II);
			return cb_draw_Landroid_graphics_Canvas_II;
		}

		/// <summary>
		/// p1 and p2 arrive as plain JNI ints; only the Canvas needs wrapping.
		/// </summary>
		static void n_Draw_Landroid_graphics_Canvas_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Canvas is wrapped without taking ownership of the caller's reference.
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so it reaches the subclass override.
			__this.Draw (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='draw' and count(parameter)=3 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("draw", "(Landroid/graphics/Canvas;II)V", "GetDraw_Landroid_graphics_Canvas_IIHandler")]
		public virtual unsafe void Draw (global::Android.Graphics.Canvas p0, int p1, int p2)
		{
			// Lookup key in the member table: the method name, a dot, then the JNI signature.
			const string __id = "draw.(Landroid/graphics/Canvas;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null Canvas is sent to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Both int arguments are copied by value, so nothing needs releasing afterwards.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// A void call, dispatched by the same rule as LineCount.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getLayoutParams, used when a C# subclass overrides GetLayoutParams.
		/// </summary>
		static Delegate cb_getLayoutParams;
#pragma warning disable 0169
		static Delegate GetGetLayoutParamsHandler ()
		{
			if (cb_getLayoutParams == null)
				cb_getLayoutParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutParams);
			return cb_getLayoutParams;
		}

		static IntPtr n_GetLayoutParams (IntPtr jnienv, IntPtr native__this)
		{
			// Peer lookup for the object whose getLayoutParams Java is calling.
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A LayoutParams from the override is handed back as a fresh local reference; null
			// goes back as null.
			return JNIEnv.ToLocalJniHandle (__this.GetLayoutParams ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getLayoutParams' and count(parameter)=0]"
		[Register ("getLayoutParams", "()Lcom/pelralor/text/IDocumentLayout$LayoutParams;", "GetGetLayoutParamsHandler")]
		public virtual unsafe global::Com.Pelralor.Text.IDocumentLayout.LayoutParams GetLayoutParams ()
		{
			// The return type in the key names the nested Java class, with $ as the inner-class
			// separator.
			const string __id = "getLayoutParams.()Lcom/pelralor/text/IDocumentLayout$LayoutParams;";
			try {
				// Wraps the returned LayoutParams reference; GetObject takes it over and releases
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getLineForToken. GetLineForToken is abstract, so every Java call of
		/// it ends in the C# subclass.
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
		/// Passes the int argument through unchanged and returns the subclass's int.
		/// </summary>
		static int n_GetLineForToken_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLineForToken (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getLineForToken' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getLineForToken", "(I)I", "GetGetLineForToken_IHandler")]
		public abstract int GetLineForToken (int p0);

		/// <summary>
		/// Callback cache for getTokenAscent; the delegate type ends in float to match the F
		/// return.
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
		/// The float result goes back to Java as a jfloat with no conversion.
		/// </summary>
		static float n_GetTokenAscent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenAscent (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenAscent' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenAscent", "(I)F", "GetGetTokenAscent_IHandler")]
		public abstract float GetTokenAscent (int p0);

		/// <summary>
		/// Callback cache for getTokenDescent, built the same way as the getTokenAscent one.
		/// </summary>
		static Delegate cb_getTokenDescent_I;
#pragma warning disable 0169
		static Delegate GetGetTokenDescent_IHandler ()
		{
			if (cb_getTokenDescent_I == null)
				cb_getTokenDescent_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetTokenDescent_I);
			return cb_getTokenDescent_I;
		}

		static float n_GetTokenDescent_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The subclass's descent value is returned unchanged.
			return __this.GetTokenDescent (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenDescent' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenDescent", "(I)F", "GetGetTokenDescent_IHandler")]
		public abstract float GetTokenDescent (int p0);

		/// <summary>
		/// Callback cache for getTokenEnd.
		/// </summary>
		static Delegate cb_getTokenEnd_I;
#pragma warning disable 0169
		static Delegate GetGetTokenEnd_IHandler ()
		{
			if (cb_getTokenEnd_I == null)
				cb_getTokenEnd_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTokenEnd_I);
			return cb_getTokenEnd_I;
		}

		static int n_GetTokenEnd_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTokenEnd (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenEnd' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenEnd", "(I)I", "GetGetTokenEnd_IHandler")]
		public abstract int GetTokenEnd (int p0);

		/// <summary>
		/// Callback cache for getTokenForVertical, which takes a float and a TokenPosition.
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
		/// native_p1 is a reference to a Java TokenPosition enum constant.
		/// </summary>
		static int n_GetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_ (IntPtr jnienv, IntPtr native__this, float p0, IntPtr native_p1)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject gives the TokenPosition wrapper for that constant, so the subclass
			// receives it as a managed enum peer.
			global::Com.Pelralor.Text.IDocumentLayout.TokenPosition p1 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.TokenPosition> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The float arrives unchanged, and the int result is whatever the subclass returns.
			return __this.GetTokenForVertical (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenForVertical' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.TokenPosition']]"
		[Register ("getTokenForVertical", "(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I", "GetGetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_Handler")]
		public abstract int GetTokenForVertical (float p0, global::Com.Pelralor.Text.IDocumentLayout.TokenPosition p1);

		/// <summary>
		/// Callback cache for getTokenStart.
		/// </summary>
		static Delegate cb_getTokenStart_I;
#pragma warning disable 0169
		static Delegate GetGetTokenStart_IHandler ()
		{
			if (cb_getTokenStart_I == null)
				cb_getTokenStart_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetTokenStart_I);
			return cb_getTokenStart_I;
		}

		static int n_GetTokenStart_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The subclass's start value is returned to Java unchanged.
			return __this.GetTokenStart (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenStart' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenStart", "(I)I", "GetGetTokenStart_IHandler")]
		public abstract int GetTokenStart (int p0);

		/// <summary>
		/// Callback cache for getTokenTextAt, whose Java return is a CharSequence.
		/// </summary>
		static Delegate cb_getTokenTextAt_I;
#pragma warning disable 0169
		static Delegate GetGetTokenTextAt_IHandler ()
		{
			if (cb_getTokenTextAt_I == null)
				cb_getTokenTextAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetTokenTextAt_I);
			return cb_getTokenTextAt_I;
		}

		static IntPtr n_GetTokenTextAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The subclass's CharSequence becomes a local reference that Java owns as the return
			// value.
			return CharSequence.ToLocalJniHandle (__this.GetTokenTextAtFormatted (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenTextAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenTextAt", "(I)Ljava/lang/CharSequence;", "GetGetTokenTextAt_IHandler")]
		public abstract global::Java.Lang.ICharSequence GetTokenTextAtFormatted (int p0);

		/// <summary>
		/// String convenience over GetTokenTextAtFormatted, which a subclass must implement.
		/// </summary>
		public string GetTokenTextAt (int p0)
		{
			var ret = GetTokenTextAtFormatted (p0);
			// A null result stays null; otherwise ToString gives the plain characters.
			return ret == null ? null : ret.ToString ();
		}

		/// <summary>
		/// Callback cache for getTokenTopAt.
		/// </summary>
		static Delegate cb_getTokenTopAt_I;
#pragma warning disable 0169
		static Delegate GetGetTokenTopAt_IHandler ()
		{
			if (cb_getTokenTopAt_I == null)
				cb_getTokenTopAt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>) n_GetTokenTopAt_I);
			return cb_getTokenTopAt_I;
		}

		static float n_GetTokenTopAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The float return is passed straight back to Java.
			return __this.GetTokenTopAt (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='getTokenTopAt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTokenTopAt", "(I)F", "GetGetTokenTopAt_IHandler")]
		public abstract float GetTokenTopAt (int p0);

		/// <summary>
		/// Callback cache for measure, which takes an IProgress and an ICancel.
		/// </summary>
		static Delegate cb_measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_;
#pragma warning disable 0169
		static Delegate GetMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler ()
		{
			if (cb_measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ == null)
				cb_measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_);
			return cb_measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_;
		}

		/// <summary>
		/// Both interface arguments arrive as references; a null Java argument gives a null
		/// wrapper.
		/// </summary>
		static bool n_Measure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolved through the interface type. When the Java object has no C# peer, the
			// runtime wraps it with IProgressInvoker, the type named in IProgress's Register
			// attribute.
			global::Com.Pelralor.Text.IDocumentLayout.IProgress p0 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.IProgress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// In the same way, an ICancel without a C# peer is wrapped by ICancelInvoker.
			global::Com.Pelralor.Text.IDocumentLayout.ICancel p1 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.ICancel> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Runs the subclass's Measure override; its bool goes back as the Java boolean result.
			return __this.Measure (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='measure' and count(parameter)=2 and parameter[1][@type='com.pelralor.text.IDocumentLayout.IProgress'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.ICancel']]"
		[Register ("measure", "(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", "GetMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler")]
		public virtual unsafe bool Measure (global::Com.Pelralor.Text.IDocumentLayout.IProgress p0, global::Com.Pelralor.Text.IDocumentLayout.ICancel p1)
		{
			// Key for measure; both parameter types are nested interfaces of IDocumentLayout.
			const string __id = "measure.(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The interface is cast to Java.Lang.Object to reach its Handle, so any
				// implementation passed here must be a Java.Lang.Object; null goes as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Returns the Java boolean directly, with the same dispatch rule as LineCount.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for onDraw. OnDraw is protected and abstract, so Java's onDraw always
		/// reaches the C# subclass.
		/// </summary>
		static Delegate cb_onDraw_Landroid_graphics_Canvas_II;
#pragma warning disable 0169
		static Delegate GetOnDraw_Landroid_graphics_Canvas_IIHandler ()
		{
			if (cb_onDraw_Landroid_graphics_Canvas_II == null)
				cb_onDraw_Landroid_graphics_Canvas_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnDraw_Landroid_graphics_Canvas_II);
			return cb_onDraw_Landroid_graphics_Canvas_II;
		}

		/// <summary>
		/// Same argument shape as draw: a Canvas reference and two ints.
		/// </summary>
		static void n_OnDraw_Landroid_graphics_Canvas_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the subclass's OnDraw with the wrapped Canvas.
			__this.OnDraw (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='onDraw' and count(parameter)=3 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onDraw", "(Landroid/graphics/Canvas;II)V", "GetOnDraw_Landroid_graphics_Canvas_IIHandler")]
		protected abstract void OnDraw (global::Android.Graphics.Canvas p0, int p1, int p2);

		/// <summary>
		/// Callback cache for onLayoutParamsChange.
		/// </summary>
		static Delegate cb_onLayoutParamsChange;
#pragma warning disable 0169
		static Delegate GetOnLayoutParamsChangeHandler ()
		{
			if (cb_onLayoutParamsChange == null)
				cb_onLayoutParamsChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLayoutParamsChange);
			return cb_onLayoutParamsChange;
		}

		static void n_OnLayoutParamsChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// No arguments; the call only notifies the subclass.
			__this.OnLayoutParamsChange ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='onLayoutParamsChange' and count(parameter)=0]"
		[Register ("onLayoutParamsChange", "()V", "GetOnLayoutParamsChangeHandler")]
		public abstract void OnLayoutParamsChange ();

		/// <summary>
		/// Callback cache for onMeasure.
		/// </summary>
		static Delegate cb_onMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_;
#pragma warning disable 0169
		static Delegate GetOnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler ()
		{
			if (cb_onMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ == null)
				cb_onMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_OnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_);
			return cb_onMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_;
		}

		/// <summary>
		/// Mirrors n_Measure, but calls the protected abstract OnMeasure instead of the public
		/// Measure.
		/// </summary>
		static bool n_OnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelralor.Text.IDocumentLayout.IProgress p0 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.IProgress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelralor.Text.IDocumentLayout.ICancel p1 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.ICancel> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The subclass's bool is returned as Java's boolean.
			return __this.OnMeasure (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='onMeasure' and count(parameter)=2 and parameter[1][@type='com.pelralor.text.IDocumentLayout.IProgress'] and parameter[2][@type='com.pelralor.text.IDocumentLayout.ICancel']]"
		[Register ("onMeasure", "(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", "GetOnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler")]
		protected abstract bool OnMeasure (global::Com.Pelralor.Text.IDocumentLayout.IProgress p0, global::Com.Pelralor.Text.IDocumentLayout.ICancel p1);

		/// <summary>
		/// Callback cache for onTextChange.
		/// </summary>
		static Delegate cb_onTextChange;
#pragma warning disable 0169
		static Delegate GetOnTextChangeHandler ()
		{
			if (cb_onTextChange == null)
				cb_onTextChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTextChange);
			return cb_onTextChange;
		}

		static void n_OnTextChange (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Notifies the subclass; the abstract method has no Java body to fall back on.
			__this.OnTextChange ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='onTextChange' and count(parameter)=0]"
		[Register ("onTextChange", "()V", "GetOnTextChangeHandler")]
		public abstract void OnTextChange ();

		/// <summary>
		/// Callback cache for onTextNull. Unlike the other on… methods it has a Java body, so this
		/// path is used only when a subclass overrides OnTextNull.
		/// </summary>
		static Delegate cb_onTextNull;
#pragma warning disable 0169
		static Delegate GetOnTextNullHandler ()
		{
			if (cb_onTextNull == null)
				cb_onTextNull = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTextNull);
			return cb_onTextNull;
		}

		static void n_OnTextNull (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the override.
			__this.OnTextNull ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='onTextNull' and count(parameter)=0]"
		[Register ("onTextNull", "()V", "GetOnTextNullHandler")]
		protected virtual unsafe void OnTextNull ()
		{
			// Key for onTextNull, which takes no arguments and returns void.
			const string __id = "onTextNull.()V";
			try {
				// With no override, or when an override calls base, this runs the Java
				// implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/field[@name='params']"
		[Register ("params")]
		protected global::Com.Pelralor.Text.IDocumentLayout.LayoutParams Params {
			// Each read fetches the Java params field again and wraps the returned local
			// reference. Nothing is cached on the C# side, so a change made by Java is seen on the
			// next read.
			get { return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.IDocumentLayout.LayoutParams> (_members.InstanceFields.GetObjectValue ("params.Lcom/pelralor/text/IDocumentLayout$LayoutParams;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The field is set from a temporary local reference; a null value stores a null
				// field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// JniObjectReference wraps the raw handle for SetValue; the Java field then
					// holds its own reference to the object.
					_members.InstanceFields.SetValue ("params.Lcom/pelralor/text/IDocumentLayout$LayoutParams;", this, new JniObjectReference (native_value));
				} finally {
					// Released in finally once the field holds the value.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/field[@name='textChange']"
		[Register ("textChange")]
		protected bool TextChange {
			// Reads the Java boolean field textChange directly, without calling any Java method.
			get { return _members.InstanceFields.GetBooleanValue ("textChange.Z", this); }
			// Writes the field directly, so no Java notification runs.
			set { _members.InstanceFields.SetValue ("textChange.Z", this, value); }
		}

		/// <summary>
		/// Callback cache for showToast.
		/// </summary>
		static Delegate cb_showToast_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowToast_Ljava_lang_String_Handler ()
		{
			if (cb_showToast_Ljava_lang_String_ == null)
				cb_showToast_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowToast_Ljava_lang_String_);
			return cb_showToast_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java String argument arrives as a reference.
		/// </summary>
		static void n_ShowToast_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelralor.Text.IDocumentLayout __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copied into a C# string; DoNotTransfer leaves the caller's reference alone.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the override with the copied string.
			__this.ShowToast (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/method[@name='showToast' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showToast", "(Ljava/lang/String;)V", "GetShowToast_Ljava_lang_String_Handler")]
		protected virtual unsafe void ShowToast (string p0)
		{
			// Key for showToast, which takes one java.lang.String.
			const string __id = "showToast.(Ljava/lang/String;)V";
			// Copies the C# string into a new Java string held by a local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleted in finally, after the call, whether or not it throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Register ties this class to the Java interface name. DoNotGenerateAcw means no Java
		/// callable wrapper is produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("com/pelralor/text/IDocumentLayout$ICancel", DoNotGenerateAcw=true)]
		internal class ICancelInvoker : global::Java.Lang.Object, IDocumentLayout.ICancel {

			/// <summary>
			/// Member table for the Java ICancel interface, keyed to this invoker type. The invoker
			/// lets a Java object that implements ICancel, but has no C# peer, be used through the
			/// C# interface.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/IDocumentLayout$ICancel", typeof (IDocumentLayout.ICancelInvoker));

			/// <summary>
			/// Handle of the interface class itself; Validate tests instances against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, this returns class_ref, the class of the wrapped object, not
			/// the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. The constructor creates it,
			/// Dispose deletes it, and IsCancelled looks up its method ID against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Static factory that resolves a handle through the runtime, which may return an
			/// existing peer instead of a new invoker.
			/// </summary>
			public static IDocumentLayout.ICancel GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.IDocumentLayout.ICancel> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// Java interface is rejected before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception text names the object's actual Java class and the expected
				// interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pelralor.text.IDocumentLayout.ICancel"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference first, then lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// class_ref is zeroed after release, so a second Dispose skips the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs in the base-constructor argument list, before Handle is set.
			/// </summary>
			public ICancelInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one so it
				// stays valid after this call frame ends, and then the local one is deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback cache for isCancelled, found through the handler name in ICancel's Register
			/// attribute, which names this invoker type.
			/// </summary>
			static Delegate cb_isCancelled;
#pragma warning disable 0169
			static Delegate GetIsCancelledHandler ()
			{
				if (cb_isCancelled == null)
					cb_isCancelled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_IsCancelled);
				return cb_isCancelled;
			}

			/// <summary>
			/// Used when Java calls isCancelled on a C# class that implements ICancel.
			/// </summary>
			static IntPtr n_IsCancelled (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.ICancel __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.ICancel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned Java.Lang.Object becomes a new local reference for Java. The
				// interface's type parameter T erases to Object, which is why the result is an
				// object and not a bool.
				return JNIEnv.ToLocalJniHandle (__this.IsCancelled ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for this invoker instance, filled on the first call.
			/// </summary>
			IntPtr id_isCancelled;
			public unsafe global::Java.Lang.Object IsCancelled ()
			{
				// The first call looks up isCancelled with signature ()Ljava/lang/Object; on the
				// wrapped object's class; later calls reuse the ID.
				if (id_isCancelled == IntPtr.Zero)
					id_isCancelled = JNIEnv.GetMethodID (class_ref, "isCancelled", "()Ljava/lang/Object;");
				// CallObjectMethod is a virtual JNI call on the wrapped object. GetObject takes
				// over the local reference it returns; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_isCancelled), JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Same pattern as ICancelInvoker, for Java objects that implement IProgress and have no C#
		/// peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/pelralor/text/IDocumentLayout$IProgress", DoNotGenerateAcw=true)]
		internal class IProgressInvoker : global::Java.Lang.Object, IDocumentLayout.IProgress {

			/// <summary>
			/// Member table for the IProgress interface; java_class_ref reads its class handle for
			/// Validate.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/IDocumentLayout$IProgress", typeof (IDocumentLayout.IProgressInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// class_ref is the wrapped object's class, set in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle through the runtime's peer lookup.
			/// </summary>
			public static IDocumentLayout.IProgress GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.IDocumentLayout.IProgress> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects, with InvalidCastException, a handle whose object does not implement the
				// Java IProgress interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pelralor.text.IDocumentLayout.IProgress"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base disposal releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The handle is validated before the base constructor stores it.
			/// </summary>
			public IProgressInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one, and the local one is
				// freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback cache for onUpdate.
			/// </summary>
			static Delegate cb_onUpdate_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetOnUpdate_Ljava_lang_Object_Handler ()
			{
				if (cb_onUpdate_Ljava_lang_Object_ == null)
					cb_onUpdate_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUpdate_Ljava_lang_Object_);
				return cb_onUpdate_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls this on a C# IProgress implementation. The argument is any Java object,
			/// typed Object because T is erased.
			/// </summary>
			static void n_OnUpdate_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.IProgress __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.IProgress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wrapped without taking ownership of the caller's reference.
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnUpdate (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onUpdate method ID.
			/// </summary>
			IntPtr id_onUpdate_Ljava_lang_Object_;
			public unsafe void OnUpdate (global::Java.Lang.Object p0)
			{
				// Looked up once against the object's class with signature (Ljava/lang/Object;)V.
				if (id_onUpdate_Ljava_lang_Object_ == IntPtr.Zero)
					id_onUpdate_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onUpdate", "(Ljava/lang/Object;)V");
				// Local reference for the argument; a null p0 gives a null reference.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				// Uses a JValue argument array with JNIEnv.CallVoidMethod rather than the member
				// table.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onUpdate_Ljava_lang_Object_, __args);
				// The argument's local reference is freed after the call returns.
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']"
		[global::Android.Runtime.Register ("com/pelralor/text/IDocumentLayout$LayoutParams", DoNotGenerateAcw=true)]
		public class LayoutParams : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the nested Java class; its name uses $ because it is an inner class
			/// of IDocumentLayout.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/IDocumentLayout$LayoutParams", typeof (IDocumentLayout.LayoutParams));

			/// <summary>
			/// Handle of the LayoutParams Java class, from this nested table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Wraps an existing Java LayoutParams; the runtime uses it when Java hands one over.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/constructor[@name='IDocumentLayout.LayoutParams' and count(parameter)=1 and parameter[1][@type='com.pelralor.text.IDocumentLayout']]"
			[Register (".ctor", "(Lcom/pelralor/text/IDocumentLayout;)V", "")]
			public unsafe LayoutParams (global::Com.Pelralor.Text.IDocumentLayout __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Built at run time from the declaring type's JNI name. For LayoutParams itself
				// DeclaringType is IDocumentLayout, giving "(Lcom/pelralor/text/IDocumentLayout;)V",
				// because the Java constructor of this inner class takes its enclosing
				// IDocumentLayout.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// Returns early when the runtime is attaching this peer to a Java object that
				// already exists.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The enclosing IDocumentLayout is the only argument; null is sent as null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Creates the Java object, using the Java type of the subclass when GetType()
					// is a C# subclass.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					// Must come before FinishCreateInstance, so callbacks made by the Java
					// constructor find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for hasChanged.
			/// </summary>
			static Delegate cb_hasChanged;
#pragma warning disable 0169
			static Delegate GetHasChangedHandler ()
			{
				if (cb_hasChanged == null)
					cb_hasChanged = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasChanged);
				return cb_hasChanged;
			}

			static bool n_HasChanged (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a C# override's answer to Java.
				return __this.HasChanged;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='hasChanged' and count(parameter)=0]"
			public virtual unsafe bool HasChanged {
				// Read-only property over Java hasChanged ()Z; the binding exposes no setter for
				// it.
				[Register ("hasChanged", "()Z", "GetHasChangedHandler")]
				get {
					const string __id = "hasChanged.()Z";
					// Dispatched non-virtually when this is a C# subclass, so a base call from an
					// override reaches Java.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			static Delegate cb_getHyphen;
#pragma warning disable 0169
			static Delegate GetGetHyphenHandler ()
			{
				if (cb_getHyphen == null)
					cb_getHyphen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHyphen);
				return cb_getHyphen;
			}

			static IntPtr n_GetHyphen (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString copies the C# string into a new Java string, whose local reference
				// becomes the return value.
				return JNIEnv.NewString (__this.Hyphen);
			}
#pragma warning restore 0169

			static Delegate cb_setHyphen_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetHyphen_Ljava_lang_String_Handler ()
			{
				if (cb_setHyphen_Ljava_lang_String_ == null)
					cb_setHyphen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHyphen_Ljava_lang_String_);
				return cb_setHyphen_Ljava_lang_String_;
			}

			static void n_SetHyphen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string argument is copied into a C# string.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Hyphen = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getHyphen' and count(parameter)=0]"
			public virtual unsafe string Hyphen {
				[Register ("getHyphen", "()Ljava/lang/String;", "GetGetHyphenHandler")]
				get {
					const string __id = "getHyphen.()Ljava/lang/String;";
					// JNIEnv.GetString copies the Java string and, with TransferLocalRef, deletes
					// the returned local reference; a Java null gives null.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setHyphen", "(Ljava/lang/String;)V", "GetSetHyphen_Ljava_lang_String_Handler")]
				set {
					const string __id = "setHyphen.(Ljava/lang/String;)V";
					// New Java string for the argument, freed in finally.
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Released whether or not setHyphen throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			static Delegate cb_isHyphenated;
#pragma warning disable 0169
			static Delegate GetIsHyphenatedHandler ()
			{
				if (cb_isHyphenated == null)
					cb_isHyphenated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsHyphenated);
				return cb_isHyphenated;
			}

			static bool n_IsHyphenated (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's boolean is returned to Java.
				return __this.Hyphenated;
			}
#pragma warning restore 0169

			static Delegate cb_setHyphenated_Z;
#pragma warning disable 0169
			static Delegate GetSetHyphenated_ZHandler ()
			{
				if (cb_setHyphenated_Z == null)
					cb_setHyphenated_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHyphenated_Z);
				return cb_setHyphenated_Z;
			}

			static void n_SetHyphenated_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The boolean from Java is passed to the C# setter.
				__this.Hyphenated = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isHyphenated' and count(parameter)=0]"
			public virtual unsafe bool Hyphenated {
				[Register ("isHyphenated", "()Z", "GetIsHyphenatedHandler")]
				get {
					const string __id = "isHyphenated.()Z";
					// Boolean result read straight from Java.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setHyphenated", "(Z)V", "GetSetHyphenated_ZHandler")]
				set {
					const string __id = "setHyphenated.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool becomes a JNI boolean argument, so there is no reference to free.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			static Delegate cb_getHyphenator;
#pragma warning disable 0169
			static Delegate GetGetHyphenatorHandler ()
			{
				if (cb_getHyphenator == null)
					cb_getHyphenator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHyphenator);
				return cb_getHyphenator;
			}

			static IntPtr n_GetHyphenator (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's hyphenator is returned as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.Hyphenator);
			}
#pragma warning restore 0169

			static Delegate cb_setHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_;
#pragma warning disable 0169
			static Delegate GetSetHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_Handler ()
			{
				if (cb_setHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_ == null)
					cb_setHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_);
				return cb_setHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_;
			}

			static void n_SetHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is resolved through the IHyphenator interface type before it is
				// assigned.
				global::Com.Pelralor.Text.Hyphen.IHyphenator p0 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.IHyphenator> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.Hyphenator = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getHyphenator' and count(parameter)=0]"
			public virtual unsafe global::Com.Pelralor.Text.Hyphen.IHyphenator Hyphenator {
				[Register ("getHyphenator", "()Lcom/pelralor/text/hyphen/IHyphenator;", "GetGetHyphenatorHandler")]
				get {
					const string __id = "getHyphenator.()Lcom/pelralor/text/hyphen/IHyphenator;";
					// Wrapped from the returned local reference, which GetObject takes over.
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.IHyphenator> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setHyphenator", "(Lcom/pelralor/text/hyphen/IHyphenator;)V", "GetSetHyphenator_Lcom_pelralor_text_hyphen_IHyphenator_Handler")]
				set {
					const string __id = "setHyphenator.(Lcom/pelralor/text/hyphen/IHyphenator;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Cast to Java.Lang.Object to reach the handle, so an assigned IHyphenator
					// must be a Java.Lang.Object; null is passed as null. No local reference is
					// made, so nothing is freed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getInsetPaddingBottom; the four inset properties follow one
			/// getter and setter pattern.
			/// </summary>
			static Delegate cb_getInsetPaddingBottom;
#pragma warning disable 0169
			static Delegate GetGetInsetPaddingBottomHandler ()
			{
				if (cb_getInsetPaddingBottom == null)
					cb_getInsetPaddingBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInsetPaddingBottom);
				return cb_getInsetPaddingBottom;
			}

			static float n_GetInsetPaddingBottom (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The float is returned unchanged.
				return __this.InsetPaddingBottom;
			}
#pragma warning restore 0169

			static Delegate cb_setInsetPaddingBottom_F;
#pragma warning disable 0169
			static Delegate GetSetInsetPaddingBottom_FHandler ()
			{
				if (cb_setInsetPaddingBottom_F == null)
					cb_setInsetPaddingBottom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInsetPaddingBottom_F);
				return cb_setInsetPaddingBottom_F;
			}

			static void n_SetInsetPaddingBottom_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The float is passed to the C# setter.
				__this.InsetPaddingBottom = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getInsetPaddingBottom' and count(parameter)=0]"
			public virtual unsafe float InsetPaddingBottom {
				[Register ("getInsetPaddingBottom", "()F", "GetGetInsetPaddingBottomHandler")]
				get {
					const string __id = "getInsetPaddingBottom.()F";
					// InvokeVirtualSingleMethod returns the Java float as a C# float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setInsetPaddingBottom", "(F)V", "GetSetInsetPaddingBottom_FHandler")]
				set {
					const string __id = "setInsetPaddingBottom.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The float argument goes by value, so nothing is released.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for the left inset getter.
			/// </summary>
			static Delegate cb_getInsetPaddingLeft;
#pragma warning disable 0169
			static Delegate GetGetInsetPaddingLeftHandler ()
			{
				if (cb_getInsetPaddingLeft == null)
					cb_getInsetPaddingLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInsetPaddingLeft);
				return cb_getInsetPaddingLeft;
			}

			static float n_GetInsetPaddingLeft (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.InsetPaddingLeft;
			}
#pragma warning restore 0169

			static Delegate cb_setInsetPaddingLeft_F;
#pragma warning disable 0169
			static Delegate GetSetInsetPaddingLeft_FHandler ()
			{
				if (cb_setInsetPaddingLeft_F == null)
					cb_setInsetPaddingLeft_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInsetPaddingLeft_F);
				return cb_setInsetPaddingLeft_F;
			}

			static void n_SetInsetPaddingLeft_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.InsetPaddingLeft = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getInsetPaddingLeft' and count(parameter)=0]"
			public virtual unsafe float InsetPaddingLeft {
				[Register ("getInsetPaddingLeft", "()F", "GetGetInsetPaddingLeftHandler")]
				get {
					const string __id = "getInsetPaddingLeft.()F";
					// Left inset read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setInsetPaddingLeft", "(F)V", "GetSetInsetPaddingLeft_FHandler")]
				set {
					const string __id = "setInsetPaddingLeft.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Left inset sent by value to setInsetPaddingLeft.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for the right inset getter.
			/// </summary>
			static Delegate cb_getInsetPaddingRight;
#pragma warning disable 0169
			static Delegate GetGetInsetPaddingRightHandler ()
			{
				if (cb_getInsetPaddingRight == null)
					cb_getInsetPaddingRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInsetPaddingRight);
				return cb_getInsetPaddingRight;
			}

			static float n_GetInsetPaddingRight (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.InsetPaddingRight;
			}
#pragma warning restore 0169

			static Delegate cb_setInsetPaddingRight_F;
#pragma warning disable 0169
			static Delegate GetSetInsetPaddingRight_FHandler ()
			{
				if (cb_setInsetPaddingRight_F == null)
					cb_setInsetPaddingRight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInsetPaddingRight_F);
				return cb_setInsetPaddingRight_F;
			}

			static void n_SetInsetPaddingRight_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.InsetPaddingRight = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getInsetPaddingRight' and count(parameter)=0]"
			public virtual unsafe float InsetPaddingRight {
				[Register ("getInsetPaddingRight", "()F", "GetGetInsetPaddingRightHandler")]
				get {
					const string __id = "getInsetPaddingRight.()F";
					// Right inset read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setInsetPaddingRight", "(F)V", "GetSetInsetPaddingRight_FHandler")]
				set {
					const string __id = "setInsetPaddingRight.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Right inset sent by value to setInsetPaddingRight.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for the top inset getter.
			/// </summary>
			static Delegate cb_getInsetPaddingTop;
#pragma warning disable 0169
			static Delegate GetGetInsetPaddingTopHandler ()
			{
				if (cb_getInsetPaddingTop == null)
					cb_getInsetPaddingTop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInsetPaddingTop);
				return cb_getInsetPaddingTop;
			}

			static float n_GetInsetPaddingTop (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.InsetPaddingTop;
			}
#pragma warning restore 0169

			static Delegate cb_setInsetPaddingTop_F;
#pragma warning disable 0169
			static Delegate GetSetInsetPaddingTop_FHandler ()
			{
				if (cb_setInsetPaddingTop_F == null)
					cb_setInsetPaddingTop_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetInsetPaddingTop_F);
				return cb_setInsetPaddingTop_F;
			}

			static void n_SetInsetPaddingTop_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.InsetPaddingTop = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getInsetPaddingTop' and count(parameter)=0]"
			public virtual unsafe float InsetPaddingTop {
				[Register ("getInsetPaddingTop", "()F", "GetGetInsetPaddingTopHandler")]
				get {
					const string __id = "getInsetPaddingTop.()F";
					// Top inset read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setInsetPaddingTop", "(F)V", "GetSetInsetPaddingTop_FHandler")]
				set {
					const string __id = "setInsetPaddingTop.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Top inset sent by value to setInsetPaddingTop.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isAntiAlias. The Java getter has no matching setter property; the
			/// value is set with SetAntialias instead.
			/// </summary>
			static Delegate cb_isAntiAlias;
#pragma warning disable 0169
			static Delegate GetIsAntiAliasHandler ()
			{
				if (cb_isAntiAlias == null)
					cb_isAntiAlias = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAntiAlias);
				return cb_isAntiAlias;
			}

			static bool n_IsAntiAlias (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsAntiAlias;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isAntiAlias' and count(parameter)=0]"
			public virtual unsafe bool IsAntiAlias {
				[Register ("isAntiAlias", "()Z", "GetIsAntiAliasHandler")]
				get {
					const string __id = "isAntiAlias.()Z";
					// Read-only boolean from Java isAntiAlias.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Callback cache for isDebugging; SetDebugging, which takes a nullable Boolean, is the
			/// matching writer.
			/// </summary>
			static Delegate cb_isDebugging;
#pragma warning disable 0169
			static Delegate GetIsDebuggingHandler ()
			{
				if (cb_isDebugging == null)
					cb_isDebugging = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDebugging);
				return cb_isDebugging;
			}

			static bool n_IsDebugging (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsDebugging;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isDebugging' and count(parameter)=0]"
			public virtual unsafe bool IsDebugging {
				[Register ("isDebugging", "()Z", "GetIsDebuggingHandler")]
				get {
					const string __id = "isDebugging.()Z";
					// Boolean result read straight from Java.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
			}

			/// <summary>
			/// Callback cache for getLineHeightMultiplier.
			/// </summary>
			static Delegate cb_getLineHeightMultiplier;
#pragma warning disable 0169
			static Delegate GetGetLineHeightMultiplierHandler ()
			{
				if (cb_getLineHeightMultiplier == null)
					cb_getLineHeightMultiplier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLineHeightMultiplier);
				return cb_getLineHeightMultiplier;
			}

			static float n_GetLineHeightMultiplier (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.LineHeightMultiplier;
			}
#pragma warning restore 0169

			static Delegate cb_setLineHeightMultiplier_F;
#pragma warning disable 0169
			static Delegate GetSetLineHeightMultiplier_FHandler ()
			{
				if (cb_setLineHeightMultiplier_F == null)
					cb_setLineHeightMultiplier_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetLineHeightMultiplier_F);
				return cb_setLineHeightMultiplier_F;
			}

			static void n_SetLineHeightMultiplier_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.LineHeightMultiplier = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getLineHeightMultiplier' and count(parameter)=0]"
			public virtual unsafe float LineHeightMultiplier {
				[Register ("getLineHeightMultiplier", "()F", "GetGetLineHeightMultiplierHandler")]
				get {
					const string __id = "getLineHeightMultiplier.()F";
					// The multiplier is read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setLineHeightMultiplier", "(F)V", "GetSetLineHeightMultiplier_FHandler")]
				set {
					const string __id = "setLineHeightMultiplier.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sent by value; the binding does not check its range.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getMaxLines.
			/// </summary>
			static Delegate cb_getMaxLines;
#pragma warning disable 0169
			static Delegate GetGetMaxLinesHandler ()
			{
				if (cb_getMaxLines == null)
					cb_getMaxLines = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxLines);
				return cb_getMaxLines;
			}

			static int n_GetMaxLines (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.MaxLines;
			}
#pragma warning restore 0169

			static Delegate cb_setMaxLines_I;
#pragma warning disable 0169
			static Delegate GetSetMaxLines_IHandler ()
			{
				if (cb_setMaxLines_I == null)
					cb_setMaxLines_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxLines_I);
				return cb_setMaxLines_I;
			}

			static void n_SetMaxLines_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.MaxLines = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getMaxLines' and count(parameter)=0]"
			public virtual unsafe int MaxLines {
				[Register ("getMaxLines", "()I", "GetGetMaxLinesHandler")]
				get {
					const string __id = "getMaxLines.()I";
					// The int is read straight from Java.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setMaxLines", "(I)V", "GetSetMaxLines_IHandler")]
				set {
					const string __id = "setMaxLines.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The int is passed by value; any limit on it is applied only by the Java
					// side, if at all.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getOffsetX.
			/// </summary>
			static Delegate cb_getOffsetX;
#pragma warning disable 0169
			static Delegate GetGetOffsetXHandler ()
			{
				if (cb_getOffsetX == null)
					cb_getOffsetX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOffsetX);
				return cb_getOffsetX;
			}

			static float n_GetOffsetX (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OffsetX;
			}
#pragma warning restore 0169

			static Delegate cb_setOffsetX_F;
#pragma warning disable 0169
			static Delegate GetSetOffsetX_FHandler ()
			{
				if (cb_setOffsetX_F == null)
					cb_setOffsetX_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetOffsetX_F);
				return cb_setOffsetX_F;
			}

			static void n_SetOffsetX_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OffsetX = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getOffsetX' and count(parameter)=0]"
			public virtual unsafe float OffsetX {
				[Register ("getOffsetX", "()F", "GetGetOffsetXHandler")]
				get {
					const string __id = "getOffsetX.()F";
					// Horizontal offset read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setOffsetX", "(F)V", "GetSetOffsetX_FHandler")]
				set {
					const string __id = "setOffsetX.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sent by value to setOffsetX.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getOffsetY.
			/// </summary>
			static Delegate cb_getOffsetY;
#pragma warning disable 0169
			static Delegate GetGetOffsetYHandler ()
			{
				if (cb_getOffsetY == null)
					cb_getOffsetY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOffsetY);
				return cb_getOffsetY;
			}

			static float n_GetOffsetY (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OffsetY;
			}
#pragma warning restore 0169

			static Delegate cb_setOffsetY_F;
#pragma warning disable 0169
			static Delegate GetSetOffsetY_FHandler ()
			{
				if (cb_setOffsetY_F == null)
					cb_setOffsetY_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetOffsetY_F);
				return cb_setOffsetY_F;
			}

			static void n_SetOffsetY_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OffsetY = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getOffsetY' and count(parameter)=0]"
			public virtual unsafe float OffsetY {
				[Register ("getOffsetY", "()F", "GetGetOffsetYHandler")]
				get {
					const string __id = "getOffsetY.()F";
					// Vertical offset read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setOffsetY", "(F)V", "GetSetOffsetY_FHandler")]
				set {
					const string __id = "setOffsetY.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sent by value to setOffsetY.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getParentWidth.
			/// </summary>
			static Delegate cb_getParentWidth;
#pragma warning disable 0169
			static Delegate GetGetParentWidthHandler ()
			{
				if (cb_getParentWidth == null)
					cb_getParentWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetParentWidth);
				return cb_getParentWidth;
			}

			static float n_GetParentWidth (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ParentWidth;
			}
#pragma warning restore 0169

			static Delegate cb_setParentWidth_F;
#pragma warning disable 0169
			static Delegate GetSetParentWidth_FHandler ()
			{
				if (cb_setParentWidth_F == null)
					cb_setParentWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetParentWidth_F);
				return cb_setParentWidth_F;
			}

			static void n_SetParentWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ParentWidth = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getParentWidth' and count(parameter)=0]"
			public virtual unsafe float ParentWidth {
				[Register ("getParentWidth", "()F", "GetGetParentWidthHandler")]
				get {
					const string __id = "getParentWidth.()F";
					// Width read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setParentWidth", "(F)V", "GetSetParentWidth_FHandler")]
				set {
					const string __id = "setParentWidth.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sent by value to setParentWidth; the binding itself does not react to the
					// change.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isReverse; the C# property is named Reverse.
			/// </summary>
			static Delegate cb_isReverse;
#pragma warning disable 0169
			static Delegate GetIsReverseHandler ()
			{
				if (cb_isReverse == null)
					cb_isReverse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReverse);
				return cb_isReverse;
			}

			static bool n_IsReverse (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Reverse;
			}
#pragma warning restore 0169

			static Delegate cb_setReverse_Z;
#pragma warning disable 0169
			static Delegate GetSetReverse_ZHandler ()
			{
				if (cb_setReverse_Z == null)
					cb_setReverse_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReverse_Z);
				return cb_setReverse_Z;
			}

			static void n_SetReverse_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Reverse = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isReverse' and count(parameter)=0]"
			public virtual unsafe bool Reverse {
				[Register ("isReverse", "()Z", "GetIsReverseHandler")]
				get {
					const string __id = "isReverse.()Z";
					// Boolean read from Java isReverse.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setReverse", "(Z)V", "GetSetReverse_ZHandler")]
				set {
					const string __id = "setReverse.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The bool is passed to setReverse by value.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getTextAlignment, whose result is an object reference.
			/// </summary>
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
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's TextAlignment is returned as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.TextAlignment);
			}
#pragma warning restore 0169

			static Delegate cb_setTextAlignment_Lcom_pelralor_text_style_TextAlignment_;
#pragma warning disable 0169
			static Delegate GetSetTextAlignment_Lcom_pelralor_text_style_TextAlignment_Handler ()
			{
				if (cb_setTextAlignment_Lcom_pelralor_text_style_TextAlignment_ == null)
					cb_setTextAlignment_Lcom_pelralor_text_style_TextAlignment_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextAlignment_Lcom_pelralor_text_style_TextAlignment_);
				return cb_setTextAlignment_Lcom_pelralor_text_style_TextAlignment_;
			}

			static void n_SetTextAlignment_Lcom_pelralor_text_style_TextAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java argument is wrapped as a TextAlignment peer without taking ownership.
				global::Com.Pelralor.Text.Style.TextAlignment p0 = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.TextAlignment = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getTextAlignment' and count(parameter)=0]"
			public virtual unsafe global::Com.Pelralor.Text.Style.TextAlignment TextAlignment {
				[Register ("getTextAlignment", "()Lcom/pelralor/text/style/TextAlignment;", "GetGetTextAlignmentHandler")]
				get {
					const string __id = "getTextAlignment.()Lcom/pelralor/text/style/TextAlignment;";
					// GetObject takes over the returned reference; a Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.TextAlignment> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setTextAlignment", "(Lcom/pelralor/text/style/TextAlignment;)V", "GetSetTextAlignment_Lcom_pelralor_text_style_TextAlignment_Handler")]
				set {
					const string __id = "setTextAlignment.(Lcom/pelralor/text/style/TextAlignment;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Cast to Java.Lang.Object to reach the handle; null is passed as null, and no
					// local reference is created.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getTextColor, which has an int result.
			/// </summary>
			static Delegate cb_getTextColor;
#pragma warning disable 0169
			static Delegate GetGetTextColorHandler ()
			{
				if (cb_getTextColor == null)
					cb_getTextColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTextColor);
				return cb_getTextColor;
			}

			static int n_GetTextColor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextColor;
			}
#pragma warning restore 0169

			static Delegate cb_setTextColor_I;
#pragma warning disable 0169
			static Delegate GetSetTextColor_IHandler ()
			{
				if (cb_setTextColor_I == null)
					cb_setTextColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTextColor_I);
				return cb_setTextColor_I;
			}

			static void n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextColor = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getTextColor' and count(parameter)=0]"
			public virtual unsafe int TextColor {
				[Register ("getTextColor", "()I", "GetGetTextColorHandler")]
				get {
					const string __id = "getTextColor.()I";
					// The colour is read from Java as a plain int.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				}
				[Register ("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
				set {
					const string __id = "setTextColor.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The int is passed unchanged to setTextColor.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isTextFakeBold.
			/// </summary>
			static Delegate cb_isTextFakeBold;
#pragma warning disable 0169
			static Delegate GetIsTextFakeBoldHandler ()
			{
				if (cb_isTextFakeBold == null)
					cb_isTextFakeBold = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTextFakeBold);
				return cb_isTextFakeBold;
			}

			static bool n_IsTextFakeBold (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextFakeBold;
			}
#pragma warning restore 0169

			static Delegate cb_setTextFakeBold_Z;
#pragma warning disable 0169
			static Delegate GetSetTextFakeBold_ZHandler ()
			{
				if (cb_setTextFakeBold_Z == null)
					cb_setTextFakeBold_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTextFakeBold_Z);
				return cb_setTextFakeBold_Z;
			}

			static void n_SetTextFakeBold_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextFakeBold = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isTextFakeBold' and count(parameter)=0]"
			public virtual unsafe bool TextFakeBold {
				[Register ("isTextFakeBold", "()Z", "GetIsTextFakeBoldHandler")]
				get {
					const string __id = "isTextFakeBold.()Z";
					// Boolean read from Java isTextFakeBold.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setTextFakeBold", "(Z)V", "GetSetTextFakeBold_ZHandler")]
				set {
					const string __id = "setTextFakeBold.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The bool is passed to setTextFakeBold.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getTextLinkColor. Unlike TextColor this is a boxed Integer, so it
			/// can be null.
			/// </summary>
			static Delegate cb_getTextLinkColor;
#pragma warning disable 0169
			static Delegate GetGetTextLinkColorHandler ()
			{
				if (cb_getTextLinkColor == null)
					cb_getTextLinkColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextLinkColor);
				return cb_getTextLinkColor;
			}

			static IntPtr n_GetTextLinkColor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's Integer is returned as a local reference; null goes back as null.
				return JNIEnv.ToLocalJniHandle (__this.TextLinkColor);
			}
#pragma warning restore 0169

			static Delegate cb_setTextLinkColor_Ljava_lang_Integer_;
#pragma warning disable 0169
			static Delegate GetSetTextLinkColor_Ljava_lang_Integer_Handler ()
			{
				if (cb_setTextLinkColor_Ljava_lang_Integer_ == null)
					cb_setTextLinkColor_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextLinkColor_Ljava_lang_Integer_);
				return cb_setTextLinkColor_Ljava_lang_Integer_;
			}

			static void n_SetTextLinkColor_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Java's Integer argument is wrapped without taking ownership; a null reference
				// gives null.
				global::Java.Lang.Integer p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.TextLinkColor = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getTextLinkColor' and count(parameter)=0]"
			public virtual unsafe global::Java.Lang.Integer TextLinkColor {
				[Register ("getTextLinkColor", "()Ljava/lang/Integer;", "GetGetTextLinkColorHandler")]
				get {
					const string __id = "getTextLinkColor.()Ljava/lang/Integer;";
					// A Java null means no value; otherwise GetObject wraps the Integer and takes
					// over the local reference.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setTextLinkColor", "(Ljava/lang/Integer;)V", "GetSetTextLinkColor_Ljava_lang_Integer_Handler")]
				set {
					const string __id = "setTextLinkColor.(Ljava/lang/Integer;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null reference, which the int TextColor setter
					// cannot express.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getTextSize. SetTextSize(int, float) and SetRawTextSize below are
			/// other ways to change the size on the Java side.
			/// </summary>
			static Delegate cb_getTextSize;
#pragma warning disable 0169
			static Delegate GetGetTextSizeHandler ()
			{
				if (cb_getTextSize == null)
					cb_getTextSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetTextSize);
				return cb_getTextSize;
			}

			static float n_GetTextSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextSize;
			}
#pragma warning restore 0169

			static Delegate cb_setTextSize_F;
#pragma warning disable 0169
			static Delegate GetSetTextSize_FHandler ()
			{
				if (cb_setTextSize_F == null)
					cb_setTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetTextSize_F);
				return cb_setTextSize_F;
			}

			static void n_SetTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextSize = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getTextSize' and count(parameter)=0]"
			public virtual unsafe float TextSize {
				[Register ("getTextSize", "()F", "GetGetTextSizeHandler")]
				get {
					const string __id = "getTextSize.()F";
					// Size read from Java as a float.
					return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				}
				[Register ("setTextSize", "(F)V", "GetSetTextSize_FHandler")]
				set {
					const string __id = "setTextSize.(F)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sent by value to setTextSize (F)V, the one-argument overload.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isTextStrikeThru.
			/// </summary>
			static Delegate cb_isTextStrikeThru;
#pragma warning disable 0169
			static Delegate GetIsTextStrikeThruHandler ()
			{
				if (cb_isTextStrikeThru == null)
					cb_isTextStrikeThru = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTextStrikeThru);
				return cb_isTextStrikeThru;
			}

			static bool n_IsTextStrikeThru (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextStrikeThru;
			}
#pragma warning restore 0169

			static Delegate cb_setTextStrikeThru_Z;
#pragma warning disable 0169
			static Delegate GetSetTextStrikeThru_ZHandler ()
			{
				if (cb_setTextStrikeThru_Z == null)
					cb_setTextStrikeThru_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTextStrikeThru_Z);
				return cb_setTextStrikeThru_Z;
			}

			static void n_SetTextStrikeThru_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextStrikeThru = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isTextStrikeThru' and count(parameter)=0]"
			public virtual unsafe bool TextStrikeThru {
				[Register ("isTextStrikeThru", "()Z", "GetIsTextStrikeThruHandler")]
				get {
					const string __id = "isTextStrikeThru.()Z";
					// Boolean read from Java.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setTextStrikeThru", "(Z)V", "GetSetTextStrikeThru_ZHandler")]
				set {
					const string __id = "setTextStrikeThru.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The bool is passed to setTextStrikeThru.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isTextSubPixel; the protected SubpixelText field below is a
			/// separate, nullable Boolean.
			/// </summary>
			static Delegate cb_isTextSubPixel;
#pragma warning disable 0169
			static Delegate GetIsTextSubPixelHandler ()
			{
				if (cb_isTextSubPixel == null)
					cb_isTextSubPixel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTextSubPixel);
				return cb_isTextSubPixel;
			}

			static bool n_IsTextSubPixel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextSubPixel;
			}
#pragma warning restore 0169

			static Delegate cb_setTextSubPixel_Z;
#pragma warning disable 0169
			static Delegate GetSetTextSubPixel_ZHandler ()
			{
				if (cb_setTextSubPixel_Z == null)
					cb_setTextSubPixel_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTextSubPixel_Z);
				return cb_setTextSubPixel_Z;
			}

			static void n_SetTextSubPixel_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextSubPixel = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isTextSubPixel' and count(parameter)=0]"
			public virtual unsafe bool TextSubPixel {
				[Register ("isTextSubPixel", "()Z", "GetIsTextSubPixelHandler")]
				get {
					const string __id = "isTextSubPixel.()Z";
					// Boolean read from Java isTextSubPixel.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setTextSubPixel", "(Z)V", "GetSetTextSubPixel_ZHandler")]
				set {
					const string __id = "setTextSubPixel.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The bool is passed to setTextSubPixel.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getTextTypeface.
			/// </summary>
			static Delegate cb_getTextTypeface;
#pragma warning disable 0169
			static Delegate GetGetTextTypefaceHandler ()
			{
				if (cb_getTextTypeface == null)
					cb_getTextTypeface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextTypeface);
				return cb_getTextTypeface;
			}

			static IntPtr n_GetTextTypeface (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's Typeface is returned as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.TextTypeface);
			}
#pragma warning restore 0169

			static Delegate cb_setTextTypeface_Landroid_graphics_Typeface_;
#pragma warning disable 0169
			static Delegate GetSetTextTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setTextTypeface_Landroid_graphics_Typeface_ == null)
					cb_setTextTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTextTypeface_Landroid_graphics_Typeface_);
				return cb_setTextTypeface_Landroid_graphics_Typeface_;
			}

			static void n_SetTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java Typeface argument is wrapped without taking ownership.
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.TextTypeface = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getTextTypeface' and count(parameter)=0]"
			public virtual unsafe global::Android.Graphics.Typeface TextTypeface {
				[Register ("getTextTypeface", "()Landroid/graphics/Typeface;", "GetGetTextTypefaceHandler")]
				get {
					const string __id = "getTextTypeface.()Landroid/graphics/Typeface;";
					// GetObject wraps the returned Typeface and releases the local reference; a
					// Java null gives null.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setTextTypeface", "(Landroid/graphics/Typeface;)V", "GetSetTextTypeface_Landroid_graphics_Typeface_Handler")]
				set {
					const string __id = "setTextTypeface.(Landroid/graphics/Typeface;)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// null is sent as a null reference; otherwise the Typeface's own handle is
					// passed directly.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for isTextUnderline.
			/// </summary>
			static Delegate cb_isTextUnderline;
#pragma warning disable 0169
			static Delegate GetIsTextUnderlineHandler ()
			{
				if (cb_isTextUnderline == null)
					cb_isTextUnderline = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTextUnderline);
				return cb_isTextUnderline;
			}

			static bool n_IsTextUnderline (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TextUnderline;
			}
#pragma warning restore 0169

			static Delegate cb_setTextUnderline_Z;
#pragma warning disable 0169
			static Delegate GetSetTextUnderline_ZHandler ()
			{
				if (cb_setTextUnderline_Z == null)
					cb_setTextUnderline_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTextUnderline_Z);
				return cb_setTextUnderline_Z;
			}

			static void n_SetTextUnderline_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TextUnderline = p0;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='isTextUnderline' and count(parameter)=0]"
			public virtual unsafe bool TextUnderline {
				[Register ("isTextUnderline", "()Z", "GetIsTextUnderlineHandler")]
				get {
					const string __id = "isTextUnderline.()Z";
					// Boolean read from Java.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				}
				[Register ("setTextUnderline", "(Z)V", "GetSetTextUnderline_ZHandler")]
				set {
					const string __id = "setTextUnderline.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The bool is passed to setTextUnderline.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				}
			}

			/// <summary>
			/// Callback cache for getWordSpacingMultiplier. The getter returns a boxed Float, while
			/// SetWordSpacingMultiplier takes a plain float.
			/// </summary>
			static Delegate cb_getWordSpacingMultiplier;
#pragma warning disable 0169
			static Delegate GetGetWordSpacingMultiplierHandler ()
			{
				if (cb_getWordSpacingMultiplier == null)
					cb_getWordSpacingMultiplier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWordSpacingMultiplier);
				return cb_getWordSpacingMultiplier;
			}

			static IntPtr n_GetWordSpacingMultiplier (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The override's Float is returned as a local reference; null goes back as null.
				return JNIEnv.ToLocalJniHandle (__this.WordSpacingMultiplier);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='getWordSpacingMultiplier' and count(parameter)=0]"
			public virtual unsafe global::Java.Lang.Float WordSpacingMultiplier {
				[Register ("getWordSpacingMultiplier", "()Ljava/lang/Float;", "GetGetWordSpacingMultiplierHandler")]
				get {
					// Returns the boxed Float, or null when Java returns null; callers must check
					// before unboxing.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getWordSpacingMultiplier.()Ljava/lang/Float;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/field[@name='antialias']"
			[Register ("antialias")]
			protected global::Java.Lang.Boolean Antialias {
				// Reads the protected Java field directly. A null field gives null, so callers
				// must check before reading its value.
				get { return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("antialias.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// Temporary local reference for the new field value; null clears the field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						// Stores the value through the cached field ID, without calling any Java
						// setter.
						_members.InstanceFields.SetValue ("antialias.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
					} finally {
						// The local reference is released once the field holds the value.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/field[@name='changed']"
			[Register ("changed")]
			protected bool Changed {
				// Reads the Java boolean field changed directly.
				get { return _members.InstanceFields.GetBooleanValue ("changed.Z", this); }
				// Writes the field directly, without any Java method running.
				set { _members.InstanceFields.SetValue ("changed.Z", this, value); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/field[@name='debugging']"
			[Register ("debugging")]
			protected global::Java.Lang.Boolean Debugging {
				// Nullable Boolean field read directly; null is possible.
				get { return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("debugging.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// Temporary local reference for the value written to the debugging field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("debugging.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
					} finally {
						// Freed in finally, whether or not the write throws.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/field[@name='rawTextSize']"
			[Register ("rawTextSize")]
			protected global::Java.Lang.Float RawTextSize {
				// Nullable Float field read directly. It is separate from the TextSize property,
				// and this wrapper does not tie the two together.
				get { return global::Java.Lang.Object.GetObject<Java.Lang.Float> (_members.InstanceFields.GetObjectValue ("rawTextSize.Ljava/lang/Float;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// Local reference for the new rawTextSize value; null stores a null field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("rawTextSize.Ljava/lang/Float;", this, new JniObjectReference (native_value));
					} finally {
						// Released after the field is written.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/field[@name='subpixelText']"
			[Register ("subpixelText")]
			protected global::Java.Lang.Boolean SubpixelText {
				// Nullable Boolean field read directly; it is distinct from the TextSubPixel
				// property.
				get { return global::Java.Lang.Object.GetObject<Java.Lang.Boolean> (_members.InstanceFields.GetObjectValue ("subpixelText.Ljava/lang/Boolean;", this).Handle, JniHandleOwnership.TransferLocalRef); }
				set {
					// Local reference for the new subpixelText value.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("subpixelText.Ljava/lang/Boolean;", this, new JniObjectReference (native_value));
					} finally {
						// Freed in finally once the field holds its own reference.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='invalidate' and count(parameter)=0]"
			[Register ("invalidate", "()V", "GetInvalidateHandler")]
			public virtual unsafe void Invalidate ()
			{
				// Key for invalidate, which takes no arguments and returns void.
				const string __id = "invalidate.()V";
				try {
					// A void call with no arguments; a C# subclass reaches the Java implementation
					// in LayoutParams.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for invalidate. It is declared after Invalidate, whose attribute
			/// names GetInvalidateHandler; the order of members in the class does not matter.
			/// </summary>
			static Delegate cb_invalidate;
#pragma warning disable 0169
			static Delegate GetInvalidateHandler ()
			{
				if (cb_invalidate == null)
					cb_invalidate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Invalidate);
				return cb_invalidate;
			}

			static void n_Invalidate (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Runs a C# override of Invalidate.
				__this.Invalidate ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Callback cache for loadToPaint.
			/// </summary>
			static Delegate cb_loadToPaint_Landroid_graphics_Paint_;
#pragma warning disable 0169
			static Delegate GetLoadToPaint_Landroid_graphics_Paint_Handler ()
			{
				if (cb_loadToPaint_Landroid_graphics_Paint_ == null)
					cb_loadToPaint_Landroid_graphics_Paint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadToPaint_Landroid_graphics_Paint_);
				return cb_loadToPaint_Landroid_graphics_Paint_;
			}

			static void n_LoadToPaint_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Paint p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Passes the wrapped Paint to a C# override.
				__this.LoadToPaint (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='loadToPaint' and count(parameter)=1 and parameter[1][@type='android.graphics.Paint']]"
			[Register ("loadToPaint", "(Landroid/graphics/Paint;)V", "GetLoadToPaint_Landroid_graphics_Paint_Handler")]
			public virtual unsafe void LoadToPaint (global::Android.Graphics.Paint p0)
			{
				// Key for loadToPaint, which takes an android.graphics.Paint.
				const string __id = "loadToPaint.(Landroid/graphics/Paint;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Paint's handle is passed directly, and null as null, so no local
					// reference is created or freed.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for setAntialias, the writer for the read-only IsAntiAlias property.
			/// </summary>
			static Delegate cb_setAntialias_Z;
#pragma warning disable 0169
			static Delegate GetSetAntialias_ZHandler ()
			{
				if (cb_setAntialias_Z == null)
					cb_setAntialias_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAntialias_Z);
				return cb_setAntialias_Z;
			}

			static void n_SetAntialias_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Passes the Java boolean to a C# override.
				__this.SetAntialias (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='setAntialias' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAntialias", "(Z)V", "GetSetAntialias_ZHandler")]
			public virtual unsafe void SetAntialias (bool p0)
			{
				const string __id = "setAntialias.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The bool is sent by value to setAntialias.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for setDebugging, which takes a nullable Boolean.
			/// </summary>
			static Delegate cb_setDebugging_Ljava_lang_Boolean_;
#pragma warning disable 0169
			static Delegate GetSetDebugging_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setDebugging_Ljava_lang_Boolean_ == null)
					cb_setDebugging_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDebugging_Ljava_lang_Boolean_);
				return cb_setDebugging_Ljava_lang_Boolean_;
			}

			static void n_SetDebugging_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The wrapped Boolean, possibly null, is passed to the override.
				__this.SetDebugging (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='setDebugging' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
			[Register ("setDebugging", "(Ljava/lang/Boolean;)V", "GetSetDebugging_Ljava_lang_Boolean_Handler")]
			public virtual unsafe void SetDebugging (global::Java.Lang.Boolean p0)
			{
				const string __id = "setDebugging.(Ljava/lang/Boolean;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Boolean is sent as null; otherwise its handle is passed without
					// making a new reference.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for setRawTextSize.
			/// </summary>
			static Delegate cb_setRawTextSize_F;
#pragma warning disable 0169
			static Delegate GetSetRawTextSize_FHandler ()
			{
				if (cb_setRawTextSize_F == null)
					cb_setRawTextSize_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRawTextSize_F);
				return cb_setRawTextSize_F;
			}

			static void n_SetRawTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The float is passed to a C# override.
				__this.SetRawTextSize (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='setRawTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setRawTextSize", "(F)V", "GetSetRawTextSize_FHandler")]
			public virtual unsafe void SetRawTextSize (float p0)
			{
				const string __id = "setRawTextSize.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The float is sent by value to setRawTextSize.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for setTextSize(int, float), the two-argument overload that is
			/// separate from the TextSize setter.
			/// </summary>
			static Delegate cb_setTextSize_IF;
#pragma warning disable 0169
			static Delegate GetSetTextSize_IFHandler ()
			{
				if (cb_setTextSize_IF == null)
					cb_setTextSize_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_SetTextSize_IF);
				return cb_setTextSize_IF;
			}

			static void n_SetTextSize_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Both values arrive by value and are passed to the override in the same order.
				__this.SetTextSize (p0, p1);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='setTextSize' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='float']]"
			[Register ("setTextSize", "(IF)V", "GetSetTextSize_IFHandler")]
			public virtual unsafe void SetTextSize (int p0, float p1)
			{
				const string __id = "setTextSize.(IF)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// p0 is the int argument and p1 the float argument, matching the (IF)V
					// signature.
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// Dispatched like the other members; a C# subclass reaches the Java
					// implementation.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Callback cache for setWordSpacingMultiplier.
			/// </summary>
			static Delegate cb_setWordSpacingMultiplier_F;
#pragma warning disable 0169
			static Delegate GetSetWordSpacingMultiplier_FHandler ()
			{
				if (cb_setWordSpacingMultiplier_F == null)
					cb_setWordSpacingMultiplier_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetWordSpacingMultiplier_F);
				return cb_setWordSpacingMultiplier_F;
			}

			static void n_SetWordSpacingMultiplier_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Com.Pelralor.Text.IDocumentLayout.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The float is passed to a C# override.
				__this.SetWordSpacingMultiplier (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.LayoutParams']/method[@name='setWordSpacingMultiplier' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setWordSpacingMultiplier", "(F)V", "GetSetWordSpacingMultiplier_FHandler")]
			public virtual unsafe void SetWordSpacingMultiplier (float p0)
			{
				const string __id = "setWordSpacingMultiplier.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// The plain float is sent by value; the getter returns it boxed as a Float.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.TokenPosition']"
		[global::Android.Runtime.Register ("com/pelralor/text/IDocumentLayout$TokenPosition", DoNotGenerateAcw=true)]
		public sealed class TokenPosition : global::Java.Lang.Enum {

			/// <summary>
			/// Member table for the Java enum nested in IDocumentLayout.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/IDocumentLayout$TokenPosition", typeof (IDocumentLayout.TokenPosition));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// Internal, because enum instances come only from Java, through the static members
			/// below.
			/// </summary>
			internal TokenPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.TokenPosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pelralor/text/IDocumentLayout$TokenPosition;", "")]
			public static unsafe global::Com.Pelralor.Text.IDocumentLayout.TokenPosition ValueOf (string p0)
			{
				// Copies the name into a Java string. valueOf is static, so StaticMethods is used
				// and no instance is needed.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// For a name that matches no constant, Java's valueOf throws
					// IllegalArgumentException, and the C# caller receives it as an exception.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/pelralor/text/IDocumentLayout$TokenPosition;", __args);
					// Wraps the returned constant; GetObject takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.IDocumentLayout.TokenPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The name string is freed whether or not valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.TokenPosition']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/pelralor/text/IDocumentLayout$TokenPosition;", "")]
			public static unsafe global::Com.Pelralor.Text.IDocumentLayout.TokenPosition[] Values ()
			{
				// values() returns a new Java array each time. GetArray copies it into a C# array
				// of TokenPosition peers and releases the array's local reference.
				return (global::Com.Pelralor.Text.IDocumentLayout.TokenPosition[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/pelralor/text/IDocumentLayout$TokenPosition;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pelralor.Text.IDocumentLayout.TokenPosition));
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.TokenPosition']/field[@name='END_OF_LINE']"
			[Register ("END_OF_LINE")]
			public static global::Com.Pelralor.Text.IDocumentLayout.TokenPosition EndOfLine {
				// Reads the static END_OF_LINE field on every access; nothing is cached in this
				// property.
				get { return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.IDocumentLayout.TokenPosition> (_members.StaticFields.GetObjectValue ("END_OF_LINE.Lcom/pelralor/text/IDocumentLayout$TokenPosition;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.pelralor.text']/class[@name='IDocumentLayout']/class[@name='IDocumentLayout.TokenPosition']/field[@name='START_OF_LINE']"
			[Register ("START_OF_LINE")]
			public static global::Com.Pelralor.Text.IDocumentLayout.TokenPosition StartOfLine {
				// Reads the static START_OF_LINE field the same way.
				get { return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.IDocumentLayout.TokenPosition> (_members.StaticFields.GetObjectValue ("START_OF_LINE.Lcom/pelralor/text/IDocumentLayout$TokenPosition;").Handle, JniHandleOwnership.TransferLocalRef); }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelralor.text']/interface[@name='IDocumentLayout.ICancel']"
		[Register ("com/pelralor/text/IDocumentLayout$ICancel", "", "Com.Pelralor.Text.IDocumentLayout/ICancelInvoker")]
		[JavaTypeParameters (new string [] {"T"})]
		public interface ICancel : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/interface[@name='IDocumentLayout.ICancel']/method[@name='isCancelled' and count(parameter)=0]"
			[Register ("isCancelled", "()Ljava/lang/Object;", "GetIsCancelledHandler:Com.Pelralor.Text.IDocumentLayout/ICancelInvoker, Android-TextJustify")]
			global::Java.Lang.Object IsCancelled ();

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelralor.text']/interface[@name='IDocumentLayout.IProgress']"
		[Register ("com/pelralor/text/IDocumentLayout$IProgress", "", "Com.Pelralor.Text.IDocumentLayout/IProgressInvoker")]
		[JavaTypeParameters (new string [] {"T"})]
		public interface IProgress : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelralor.text']/interface[@name='IDocumentLayout.IProgress']/method[@name='onUpdate' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("onUpdate", "(Ljava/lang/Object;)V", "GetOnUpdate_Ljava_lang_Object_Handler:Com.Pelralor.Text.IDocumentLayout/IProgressInvoker, Android-TextJustify")]
			void OnUpdate (global::Java.Lang.Object p0);

		}
	}
}
