/*
 * Lets managed code hold and call a Java StringDocumentLayout whose concrete Java class has no
 * managed wrapper of its own. Each override packs its arguments into a stack array of JNI values
 * and forwards the call to the Java object's own implementation of the abstract method. Every call
 * goes through the one shared _members table, keyed by "name.(signature)" strings. Null object
 * arguments reach Java as null references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {

	[global::Android.Runtime.Register ("com/pelralor/text/StringDocumentLayout", DoNotGenerateAcw=true)]
	internal partial class StringDocumentLayoutInvoker : global::Com.Pelralor.Text.StringDocumentLayout {

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		public StringDocumentLayoutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Method IDs are resolved through this table by the exact name and signature strings used
		/// below, so a string that does not match the Java declaration fails only when that call is
		/// made.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/StringDocumentLayout", typeof (StringDocumentLayoutInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;II)V", "GetOnDraw_Landroid_graphics_Canvas_IIHandler")]
		protected override unsafe void OnDraw (global::Android.Graphics.Canvas p0, int p1, int p2)
		{
			const string __id = "onDraw.(Landroid/graphics/Canvas;II)V";
			// The argument block lives on the stack for this call only, so nothing needs freeing;
			// slot order must follow the (Canvas, int, int) signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// Abstract dispatch reaches whichever Java class actually implements onDraw.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("onLayoutParamsChange", "()V", "GetOnLayoutParamsChangeHandler")]
		public override unsafe void OnLayoutParamsChange ()
		{
			const string __id = "onLayoutParamsChange.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("onMeasure", "(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", "GetOnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler")]
		protected override unsafe bool OnMeasure (global::Com.Pelralor.Text.IDocumentLayout.IProgress p0, global::Com.Pelralor.Text.IDocumentLayout.ICancel p1)
		{
			const string __id = "onMeasure.(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The Java boolean is returned unchanged; both callback objects travel as handles, or
			// as null.
			bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		[global::Android.Runtime.Register ("onTextChange", "()V", "GetOnTextChangeHandler")]
		public override unsafe void OnTextChange ()
		{
			const string __id = "onTextChange.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
	}
}
