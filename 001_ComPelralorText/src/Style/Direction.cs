/*
 * Wraps the Java Direction enum. LeftToRight and RightToLeft read the matching static fields on
 * every access, while ValueOf and Values call the enum's static methods. IsReverse is declared
 * abstract in Java, so each constant's own implementation answers it. Instances come only from
 * Java, because the constructor is internal and merely wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text.Style {
	[global::Android.Runtime.Register ("com/pelralor/text/style/Direction", DoNotGenerateAcw=true)]
	public sealed partial class Direction : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("LEFT_TO_RIGHT")]
		public static global::Com.Pelralor.Text.Style.Direction LeftToRight {
			get {
				// Each read performs a fresh static-field fetch, and the key joins the field name
				// and its type signature with a dot.
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.Direction> (_members.StaticFields.GetObjectValue ("LEFT_TO_RIGHT.Lcom/pelralor/text/style/Direction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("RIGHT_TO_LEFT")]
		public static global::Com.Pelralor.Text.Style.Direction RightToLeft {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.Direction> (_members.StaticFields.GetObjectValue ("RIGHT_TO_LEFT.Lcom/pelralor/text/style/Direction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/style/Direction", typeof (Direction));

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

		internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool IsReverse {
			[global::Android.Runtime.Register ("isReverse", "()Z", "GetIsReverseHandler")]
			get {
				const string __id = "isReverse.()Z";
				// Abstract dispatch means the Java override belonging to this particular constant
				// decides the result.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/pelralor/text/style/Direction;", "")]
		public static unsafe global::Com.Pelralor.Text.Style.Direction ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/pelralor/text/style/Direction;";
			// The managed name is copied into a new Java string, and the finally block deletes
			// that local reference even when valueOf throws, as a Java enum's valueOf does for a
			// name that matches no constant.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Style.Direction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/pelralor/text/style/Direction;", "")]
		public static unsafe global::Com.Pelralor.Text.Style.Direction[] Values ()
		{
			const string __id = "values.()[Lcom/pelralor/text/style/Direction;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java array is turned into a new managed array of Direction wrappers, and
			// ownership of the array reference passes with TransferLocalRef.
			return (global::Com.Pelralor.Text.Style.Direction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pelralor.Text.Style.Direction));
		}
	}
}
