/*
 * Wraps the Java LeftSpan alignment span. A managed constructor call creates the Java object with
 * its no-argument constructor and binds the reference to this instance, and TextAlignment forwards
 * to Java's getTextAlignment. For calls coming from Java, GetGetTextAlignmentHandler provides the
 * delegate that leads into n_GetTextAlignment and so to any managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text.Style {

	/// <summary>
	///  Aligns the start of the text to the left of the view.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelralor/text/style/LeftSpan", DoNotGenerateAcw=true)]
	public partial class LeftSpan : global::Com.Pelralor.Text.Style.TextAlignmentSpan {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/style/LeftSpan", typeof (LeftSpan));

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

		protected LeftSpan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LeftSpan () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction is skipped when a Java peer is already attached, which avoids creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// GetType() picks the Java peer class that matches a managed subclass, if there is
				// one.
				var __rm = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetGetTextAlignmentHandler ()
		{
			// The first request builds the delegate, and later requests return the cached one.
			if (cb_getTextAlignment == null)
				cb_getTextAlignment = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTextAlignment);
			return cb_getTextAlignment;
		}

		static IntPtr n_GetTextAlignment (IntPtr jnienv, IntPtr native__this)
		{
			Com.Pelralor.Text.Style.LeftSpan __this = global::Java.Lang.Object.GetObject<Com.Pelralor.Text.Style.LeftSpan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java receives a fresh local reference to the managed property's value.
			return JNIEnv.ToLocalJniHandle (__this.TextAlignment);
		}
#pragma warning restore 0169

		static Delegate cb_getTextAlignment;
		public override unsafe global::Com.Pelralor.Text.Style.TextAlignment TextAlignment {
			[global::Android.Runtime.Register ("getTextAlignment", "()Lcom/pelralor/text/style/TextAlignment;", "GetGetTextAlignmentHandler")]
			get {
				const string __id = "getTextAlignment.()Lcom/pelralor/text/style/TextAlignment;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef moves ownership of the returned reference to the wrapper.
				return global::Java.Lang.Object.GetObject<Com.Pelralor.Text.Style.TextAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
