/*
 * Exposes three static Java helpers for drawing and measuring styled text, plus a no-argument
 * constructor. Each CharSequence overload turns its text into a local Java reference, calls the
 * static Java method and deletes that reference in finally. The string overloads wrap the managed
 * string in a Java String, delegate to the CharSequence overload and dispose the wrapper
 * afterward. GetTextWidths also copies a managed float array to Java and back again, so values the
 * Java method writes into it end up in the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {

	[global::Android.Runtime.Register ("com/pelralor/text/Styled", DoNotGenerateAcw=true)]
	public partial class Styled : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/Styled", typeof (Styled));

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

		protected Styled (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Styled () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object that is already bound stops construction here, so no duplicate is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("drawText", "(Landroid/graphics/Canvas;Ljava/lang/CharSequence;IIIFIIILandroid/text/TextPaint;Landroid/text/TextPaint;Z)F", "")]
		public static unsafe float DrawText (global::Android.Graphics.Canvas p0, global::Java.Lang.ICharSequence p1, int p2, int p3, int p4, float p5, int p6, int p7, int p8, global::Android.Text.TextPaint p9, global::Android.Text.TextPaint p10, bool p11)
		{
			const string __id = "drawText.(Landroid/graphics/Canvas;Ljava/lang/CharSequence;IIIFIIILandroid/text/TextPaint;Landroid/text/TextPaint;Z)F";
			// The text becomes a local reference owned by this method, which is why finally
			// deletes it whether or not the call succeeds.
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			try {
				// Twelve slots follow the Java signature order: canvas, text, three ints, a float,
				// three ints, two paints and a boolean; swapping any two would pass wrong values
				// to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				__args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
				__args [10] = new JniArgumentValue (p10 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p10).Handle);
				__args [11] = new JniArgumentValue (p11);
				// The float from Java is returned unchanged.
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		public static float DrawText (global::Android.Graphics.Canvas p0, string p1, int p2, int p3, int p4, float p5, int p6, int p7, int p8, global::Android.Text.TextPaint p9, global::Android.Text.TextPaint p10, bool p11)
		{
			// A null string passes on as a null CharSequence, so no Java string is created.
			global::Java.Lang.String jl_p1 = p1 == null ? null : new Java.Lang.String (p1);
			var __rm = DrawText (p0, jl_p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11);
			// The temporary Java string is released immediately, and only after the call, because
			// Java uses it while the call runs.
			if (jl_p1 != null)
				jl_p1.Dispose ();
			return __rm;
		}

		[global::Android.Runtime.Register ("getTextWidths", "(Landroid/text/TextPaint;Landroid/text/TextPaint;Landroid/text/Spanned;II[FLandroid/graphics/Paint$FontMetricsInt;)I", "")]
		public static unsafe int GetTextWidths (global::Android.Text.TextPaint p0, global::Android.Text.TextPaint p1, global::Android.Text.ISpanned p2, int p3, int p4, float[] p5, global::Android.Graphics.Paint.FontMetricsInt p6)
		{
			const string __id = "getTextWidths.(Landroid/text/TextPaint;Landroid/text/TextPaint;Landroid/text/Spanned;II[FLandroid/graphics/Paint$FontMetricsInt;)I";
			// The managed buffer is copied into a new Java float array before the call, so Java
			// works on a copy.
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (p6 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				// The int result from Java is passed straight back.
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
				// For a non-null array, the whole Java copy is written back even if Java threw:
				// with p5 = {9, 9, 9, 9}, if Java writes 1, 2 and 3 into the first three slots, p5
				// becomes {1, 2, 3, 9}.
				if (p5 != null) {
					JNIEnv.CopyArray (native_p5, p5);
					JNIEnv.DeleteLocalRef (native_p5);
				}
			}
		}

		[global::Android.Runtime.Register ("measureText", "(Landroid/text/TextPaint;Landroid/text/TextPaint;Ljava/lang/CharSequence;IILandroid/graphics/Paint$FontMetricsInt;)F", "")]
		public static unsafe float MeasureText (global::Android.Text.TextPaint p0, global::Android.Text.TextPaint p1, global::Java.Lang.ICharSequence p2, int p3, int p4, global::Android.Graphics.Paint.FontMetricsInt p5)
		{
			const string __id = "measureText.(Landroid/text/TextPaint;Landroid/text/TextPaint;Ljava/lang/CharSequence;IILandroid/graphics/Paint$FontMetricsInt;)F";
			// As in DrawText, this method owns the local text reference and deletes it in finally.
			IntPtr native_p2 = CharSequence.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				// The measured float from Java is returned unchanged.
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		public static float MeasureText (global::Android.Text.TextPaint p0, global::Android.Text.TextPaint p1, string p2, int p3, int p4, global::Android.Graphics.Paint.FontMetricsInt p5)
		{
			// Wraps the managed string only when it is non-null, then delegates to the
			// CharSequence overload and disposes the wrapper once the measurement returns.
			global::Java.Lang.String jl_p2 = p2 == null ? null : new Java.Lang.String (p2);
			var __rm = MeasureText (p0, p1, jl_p2, p3, p4, p5);
			if (jl_p2 != null)
				jl_p2.Dispose ();
			return __rm;
		}
	}
}
