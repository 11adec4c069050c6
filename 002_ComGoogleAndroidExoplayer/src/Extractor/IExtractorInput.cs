/*
 * Declares the Java ExtractorInput interface for managed code, with no members of its own, and
 * supplies the invoker the runtime uses to wrap a Java object that implements it. The invoker
 * checks the object's class before wrapping it and holds a global reference to that class until it
 * is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Extractor
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.exoplayer.extractor']/interface[@name='ExtractorInput']"
	[Register ("com/google/android/exoplayer/extractor/ExtractorInput", "", "Com.Google.Android.Exoplayer.Extractor.IExtractorInputInvoker")]
	public interface IExtractorInput : IJavaObject, IDisposable
	{
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/extractor/ExtractorInput", DoNotGenerateAcw=true)]
	internal class IExtractorInputInvoker : global::Java.Lang.Object, IExtractorInput {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/extractor/ExtractorInput", typeof (IExtractorInputInvoker));

		/// <summary>
		/// Handle of the Java interface class, against which Validate checks each wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the constructor initializer, so a handle of the wrong class fails with
			// InvalidCastException before the base class takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.extractor.ExtractorInput"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the class reference once; zeroing it keeps a second Dispose from deleting it
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IExtractorInputInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is turned into a global one that stays valid past this
			// call, then the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
