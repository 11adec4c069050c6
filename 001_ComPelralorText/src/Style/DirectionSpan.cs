/*
 * Wraps the Java DirectionSpan, a CharacterStyle that carries a Direction. Managed code builds one
 * from a Direction through the Java constructor, then reads Direction and IsReverse or applies
 * UpdateDrawState, each through a virtual Java call. Each of these three members also has a
 * handler pair, a GetXHandler method and an n_X method, so that when Java calls the method on an
 * object backed by a managed subclass, the call runs the managed override. The static cb_ fields
 * cache those delegates, one per member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text.Style {

	/// <summary>
	///  A span that affects the direction flow of the text.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelralor/text/style/DirectionSpan", DoNotGenerateAcw=true)]
	public partial class DirectionSpan : global::Android.Text.Style.CharacterStyle {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/style/DirectionSpan", typeof (DirectionSpan));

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

		protected DirectionSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Lcom/pelralor/text/style/Direction;)V", "")]
		public unsafe DirectionSpan (global::Com.Pelralor.Text.Style.Direction p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound, so no second Java instance is
			// made for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/pelralor/text/style/Direction;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null direction reaches the Java constructor as a null reference, and Java
				// decides whether it is accepted.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Creation runs in two steps with SetHandle between them, so the wrapper is bound
				// before the Java construction is completed; both steps must get the same
				// signature and arguments.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGetDirectionHandler ()
		{
			// Built on the first request and cached, so every later registration gets the same
			// delegate instance.
			if (cb_getDirection == null)
				cb_getDirection = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirection);
			return cb_getDirection;
		}

		static IntPtr n_GetDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.Style.DirectionSpan __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.DirectionSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs when Java calls getDirection on a managed-backed object: DoNotTransfer leaves
			// the incoming reference to Java, and the result goes back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Direction);
		}
#pragma warning restore 0169

		static Delegate cb_getDirection;
		public virtual unsafe global::Com.Pelralor.Text.Style.Direction Direction {
			[global::Android.Runtime.Register ("getDirection", "()Lcom/pelralor/text/style/Direction;", "GetGetDirectionHandler")]
			get {
				const string __id = "getDirection.()Lcom/pelralor/text/style/Direction;";
				// Virtual dispatch, so a Java subclass that overrides getDirection is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.Direction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate GetIsReverseHandler ()
		{
			if (cb_isReverse == null)
				cb_isReverse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReverse);
			return cb_isReverse;
		}

		static bool n_IsReverse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelralor.Text.Style.DirectionSpan __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.DirectionSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Answers Java's isReverse with the managed property, so a managed override decides
			// the result.
			return __this.IsReverse;
		}
#pragma warning restore 0169

		static Delegate cb_isReverse;
		public virtual unsafe bool IsReverse {
			[global::Android.Runtime.Register ("isReverse", "()Z", "GetIsReverseHandler")]
			get {
				const string __id = "isReverse.()Z";
				// Virtual call, so Java's own isReverse implementation for this object answers.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_updateDrawState_Landroid_text_TextPaint_;
#pragma warning disable 0169
		static Delegate GetUpdateDrawState_Landroid_text_TextPaint_Handler ()
		{
			if (cb_updateDrawState_Landroid_text_TextPaint_ == null)
				cb_updateDrawState_Landroid_text_TextPaint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateDrawState_Landroid_text_TextPaint_);
			return cb_updateDrawState_Landroid_text_TextPaint_;
		}

		static void n_UpdateDrawState_Landroid_text_TextPaint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelralor.Text.Style.DirectionSpan __this = global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.DirectionSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The paint is only borrowed (DoNotTransfer) because Java still owns its reference
			// while the callback runs.
			global::Android.Text.TextPaint p0 = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateDrawState (p0);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("updateDrawState", "(Landroid/text/TextPaint;)V", "GetUpdateDrawState_Landroid_text_TextPaint_Handler")]
		public override unsafe void UpdateDrawState (global::Android.Text.TextPaint p0)
		{
			const string __id = "updateDrawState.(Landroid/text/TextPaint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The paint is passed by reference, so any changes Java's updateDrawState makes land
			// on the same paint object the caller holds.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
