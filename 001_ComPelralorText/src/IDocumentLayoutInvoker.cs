/*
 * Forwards every abstract member of IDocumentLayout to the Java object behind an existing JNI
 * handle. Each override packs its arguments into a stack-allocated JniArgumentValue buffer and
 * calls the matching Java method through the shared _members table, which looks up the method by
 * name plus JNI signature. Reference arguments cross as raw handles, with null sent as
 * IntPtr.Zero, and object results are wrapped back into managed peers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {
	[global::Android.Runtime.Register ("com/pelralor/text/IDocumentLayout", DoNotGenerateAcw=true)]
	internal class IDocumentLayoutInvoker : IDocumentLayout
	{
		/// <summary>
		/// One table shared by all instances; it caches the Java method IDs looked up by the
		/// "name.signature" keys used below, so each method is found once and reused.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/pelralor/text/IDocumentLayout", typeof (IDocumentLayoutInvoker));

		/// <summary>
		/// No Java object is created here; the handle is wrapped, and transfer tells the base
		/// whether it takes over the reference or makes its own.
		/// </summary>
		public IDocumentLayoutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the peer type recorded in _members, which is this invoker type as given when the
		/// table was built.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe bool IsTokenized {
			[Register ("isTokenized", "()Z", "GetIsTokenizedHandler")]
			get {
				// The getter takes no parameters, so null is passed in place of an argument
				// buffer.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isTokenized.()Z", this, null);
			}
		}

		[Register ("getLineForToken", "(I)I", "GetGetLineForToken_IHandler")]
		public override unsafe int GetLineForToken (int p0)
		{
			// The buffer is sized to the parameter count and lives only on this call's stack
			// frame, which is enough because the Java call returns before the method does.
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			// The key must match the Java name and descriptor exactly; "(I)I" means one int in and
			// an int back, so a mismatch fails the method lookup at call time.
			return _members.InstanceMethods.InvokeAbstractInt32Method ("getLineForToken.(I)I", this, __args);
		}
		[Register ("getTokenAscent", "(I)F", "GetGetTokenAscent_IHandler")]
		public override unsafe float GetTokenAscent (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			return _members.InstanceMethods.InvokeAbstractSingleMethod ("getTokenAscent.(I)F", this, __args);
		}
		[Register ("getTokenDescent", "(I)F", "GetGetTokenDescent_IHandler")]
		public override unsafe float GetTokenDescent (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			return _members.InstanceMethods.InvokeAbstractSingleMethod ("getTokenDescent.(I)F", this, __args);
		}

		[Register ("getTokenEnd", "(I)I", "GetGetTokenEnd_IHandler")]
		public override unsafe int GetTokenEnd (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			return _members.InstanceMethods.InvokeAbstractInt32Method ("getTokenEnd.(I)I", this, __args);
		}

		[Register ("getTokenForVertical", "(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I", "GetGetTokenForVertical_FLcom_pelralor_text_IDocumentLayout_TokenPosition_Handler")]
		public override unsafe int GetTokenForVertical (float p0, IDocumentLayout.TokenPosition p1)
		{
			var __args = stackalloc JniArgumentValue [2];

			__args [0] = new JniArgumentValue (p0);

			// The TokenPosition is cast to Java.Lang.Object to reach its handle; a null argument
			// reaches Java as a null reference.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);

			return _members.InstanceMethods.InvokeAbstractInt32Method ("getTokenForVertical.(FLcom/pelralor/text/IDocumentLayout$TokenPosition;)I", this, __args);
		}

		[Register ("getTokenStart", "(I)I", "GetGetTokenStart_IHandler")]
		public override unsafe int GetTokenStart (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			return _members.InstanceMethods.InvokeAbstractInt32Method ("getTokenStart.(I)I", this, __args);
		}

		[Register ("getTokenTextAt", "(I)Ljava/lang/CharSequence;", "GetGetTokenTextAt_IHandler")]
		public override unsafe Java.Lang.ICharSequence GetTokenTextAtFormatted (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			// The returned local reference is handed to GetObject with TransferLocalRef, so the
			// wrapper takes over releasing it and the reference is not freed twice.
			return global::Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTokenTextAt.(I)Ljava/lang/CharSequence;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("getTokenTopAt", "(I)F", "GetGetTokenTopAt_IHandler")]
		public override unsafe float GetTokenTopAt (int p0)
		{
			var __args = stackalloc JniArgumentValue [1];

			__args [0] = new JniArgumentValue (p0);

			return _members.InstanceMethods.InvokeAbstractSingleMethod ("getTokenTopAt.(I)F", this, __args);
		}


		/// <summary>
		/// Protected like its base member; the canvas handle and both ints go across in declaration
		/// order, matching the "(Landroid/graphics/Canvas;II)V" descriptor.
		/// </summary>
		[Register ("onDraw", "(Landroid/graphics/Canvas;II)V", "GetOnDraw_Landroid_graphics_Canvas_IIHandler")]
		protected override unsafe void OnDraw (global::Android.Graphics.Canvas p0, int p1, int p2)
		{
			var __args = stackalloc JniArgumentValue [3];

			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			__args [1] = new JniArgumentValue (p1);

			__args [2] = new JniArgumentValue (p2);

			_members.InstanceMethods.InvokeAbstractVoidMethod ("onDraw.(Landroid/graphics/Canvas;II)V", this, __args);
		}
		[Register ("onLayoutParamsChange", "()V", "GetOnLayoutParamsChangeHandler")]
		public override unsafe void OnLayoutParamsChange ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onLayoutParamsChange.()V", this, null);
		}

		[Register ("onMeasure", "(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", "GetOnMeasure_Lcom_pelralor_text_IDocumentLayout_IProgress_Lcom_pelralor_text_IDocumentLayout_ICancel_Handler")]
		protected override unsafe bool OnMeasure (global::Com.Pelralor.Text.IDocumentLayout.IProgress p0, global::Com.Pelralor.Text.IDocumentLayout.ICancel p1)
		{
			var __args = stackalloc JniArgumentValue [2];

			// The cast lets the interface arguments reach Java.Lang.Object's
			// Handle; an implementation that does not derive from Java.Lang.Object throws
			// InvalidCastException here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

			// Same null-to-zero rule as the first argument, applied to the cancel object.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);

			// The Java boolean result is returned unchanged to the managed caller.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("onMeasure.(Lcom/pelralor/text/IDocumentLayout$IProgress;Lcom/pelralor/text/IDocumentLayout$ICancel;)Z", this, __args);
		}

		[Register ("onTextChange", "()V", "GetOnTextChangeHandler")]
		public override unsafe void OnTextChange ()
		{
			// A notification with no arguments and no result, forwarded straight to the Java
			// method.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onTextChange.()V", this, null);
		}
	}
}
