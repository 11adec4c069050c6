/*
 * Wraps a Java result holder with three fields, a Format, queueSize and trigger, and exposes each
 * as a property. Every get or set reads or writes the Java field directly, so nothing is cached on
 * the managed side. The no-argument constructor creates a fresh Java instance, and the handle
 * constructor wraps an existing one. A holder passed to FormatEvaluatorAdaptiveEvaluator.Evaluate
 * can be inspected this way after the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Chunk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.Evaluation']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/FormatEvaluator$Evaluation", DoNotGenerateAcw=true)]
	public sealed class FormatEvaluatorEvaluation : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.Evaluation']/field[@name='format']"
		[Register ("format")]
		public Com.Google.Android.Exoplayer.Chunk.Format Format {
			get {
				const string __id = "format.Lcom/google/android/exoplayer/chunk/Format;";
				// TransferLocalRef lets GetObject take and release the local reference returned by
				// the field read. A null Java field yields a null Format.
				return global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Chunk.Format> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "format.Lcom/google/android/exoplayer/chunk/Format;";
				// The value becomes a temporary local reference that is deleted after the store.
				// The Java field keeps its own reference, so deleting the local one does not clear
				// the field; a null value stores null.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.Evaluation']/field[@name='queueSize']"
		[Register ("queueSize")]
		public int QueueSize {
			get {
				const string __id = "queueSize.I";
				// Reads go straight to the Java int field, so two reads can differ if Java changes
				// the field between them.
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "queueSize.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.Evaluation']/field[@name='trigger']"
		[Register ("trigger")]
		public int Trigger {
			get {
				const string __id = "trigger.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "trigger.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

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

		internal FormatEvaluatorEvaluation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe FormatEvaluatorEvaluation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Although declared last, this static initializer runs before any instance is created, so
		/// every property and constructor above can rely on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer/chunk/FormatEvaluator$Evaluation", typeof (FormatEvaluatorEvaluation));
	}
}
