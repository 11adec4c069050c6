/*
 * Wraps the Java class com/pelralor/text/Console for .NET code on Android, with an instance
 * constructor and static log overloads that each forward their argument through JNI to the
 * matching Java method. Every member goes through the shared static _members, which holds the Java
 * class and finds methods by a key made of name plus JNI signature. Overloads taking objects or
 * strings first turn them into JNI local references and delete those references in a finally block
 * after the call. Primitive overloads pass their value directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelralor.Text {
	[global::Android.Runtime.Register ("com/pelralor/text/Console", DoNotGenerateAcw=true)]
	public class Console : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members, for code in this assembly that
		/// needs the class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper binds;
		/// both come from _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer decides whether the
		/// wrapper takes over the given reference.
		/// </summary>
		protected Console (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every member; ties the Java class name to this type and holds the class and
		/// method lookups keyed by strings such as "log.(I)V".
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/Console", typeof (Console));

[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Console () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a new Java object when a peer handle is already attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in three steps: allocate a Java instance for the runtime type,
				// hand its local reference to this wrapper with TransferLocalRef so the wrapper
				// owns it, then run the no-argument Java constructor on that instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe void Log (global::Java.Lang.Object p0)
		{
			// Converts the managed object to a JNI local reference; the finally block deletes it
			// so repeated calls do not pile up local references, even if the Java method throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/Object;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Z)V", "")]
		public static unsafe void Log (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("log.(Z)V", __args);
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(D)V", "")]
		public static unsafe void Log (double p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("log.(D)V", __args);
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(F)V", "")]
		public static unsafe void Log (float p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("log.(F)V", __args);
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(I)V", "")]
		public static unsafe void Log (int p0)
		{
			// C# overload resolution chooses the signature: Log(5) binds here and calls log(I)V,
			// while Log(5L) binds to the long overload and calls log(J)V.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("log.(I)V", __args);
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;)V", "")]
		public static unsafe void Log (string p0)
		{
			// Copies the managed string into a new Java string local reference, deleted in the
			// finally block once the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;Z)V", "")]
		public static unsafe void Log (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The second value is a primitive passed by value, so only native_p0 needs
				// deleting.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;Z)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;D)V", "")]
		public static unsafe void Log (string p0, double p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;D)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;F)V", "")]
		public static unsafe void Log (string p0, float p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;F)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;I)V", "")]
		public static unsafe void Log (string p0, int p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;I)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Log (string p0, string p1)
		{
			// Both strings become local references and both are deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(Ljava/lang/String;J)V", "")]
		public static unsafe void Log (string p0, long p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("log.(Ljava/lang/String;J)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("log", "(J)V", "")]
		public static unsafe void Log (long p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.StaticMethods.InvokeVoidMethod ("log.(J)V", __args);
		}
	}
}
