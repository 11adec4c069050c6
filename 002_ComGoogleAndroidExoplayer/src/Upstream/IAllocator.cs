/*
 * Declares the Java Allocator interface for managed code, with no members of its own, and supplies
 * the invoker the runtime uses to wrap a Java object that implements it. The invoker checks the
 * object's class before wrapping it and keeps a global reference to that class until it is
 * disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Upstream
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.upstream']/interface[@name='Allocator']"
	[Register ("com/google/android/exoplayer/upstream/Allocator", "", "Com.Google.Android.Exoplayer.Upstream.IAllocatorInvoker")]
	public interface IAllocator : IJavaObject, IDisposable
	{
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/upstream/Allocator", DoNotGenerateAcw=true)]
	internal class IAllocatorInvoker : global::Java.Lang.Object, IAllocator {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/upstream/Allocator", typeof (IAllocatorInvoker));

		/// <summary>
		/// Handle of the Java interface class used by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of the wrong class fails with
			// InvalidCastException instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.upstream.Allocator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference once; zeroing it makes a second Dispose skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAllocatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Turns the local class reference into a global one kept in class_ref, then releases
			// the local one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
