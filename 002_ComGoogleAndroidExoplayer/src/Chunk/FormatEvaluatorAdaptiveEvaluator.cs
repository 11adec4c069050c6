/*
 * Exposes a Java adaptive format evaluator to managed code through JNI, with every member
 * forwarding to the Java object and nothing computed on the managed side. The constants hold the
 * Java class's default tuning values. The two constructors create the Java instance either from a
 * bandwidth meter alone or from the meter plus four integers and a float. Evaluate turns a managed
 * chunk list and Format array into Java references and invokes the Java method. It then copies the
 * Java array back into the managed array, so element changes made in Java reach the caller's
 * array.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Google.Android.Exoplayer.Chunk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer/chunk/FormatEvaluator$AdaptiveEvaluator", DoNotGenerateAcw=true)]
	public sealed class FormatEvaluatorAdaptiveEvaluator : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer.Chunk.IFormatEvaluator {
		/// <summary>
		/// Java class handle resolved from the registered class name held in _members;
		/// ThresholdClass returns the same handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the binding runtime which Java class and which
		/// managed type this wrapper stands for; both come from _members, so they stay fixed for
		/// this sealed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Caches the Java class and the member IDs keyed by the signature strings used below.
		/// Every constructor and method call in this class goes through it, so the class name
		/// string must match the Java class exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer/chunk/FormatEvaluator$AdaptiveEvaluator", typeof (FormatEvaluatorAdaptiveEvaluator));

		/// <summary>
		/// Wraps an existing Java object handle instead of creating a new Java instance; transfer
		/// decides whether this wrapper takes over the caller's reference.
		/// </summary>
		internal FormatEvaluatorAdaptiveEvaluator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/field[@name='DEFAULT_BANDWIDTH_FRACTION']"
		[Register ("DEFAULT_BANDWIDTH_FRACTION")]
		public const float DefaultBandwidthFraction = (float) 0.75;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/field[@name='DEFAULT_MAX_DURATION_FOR_QUALITY_DECREASE_MS']"
		[Register ("DEFAULT_MAX_DURATION_FOR_QUALITY_DECREASE_MS")]
		public const int DefaultMaxDurationForQualityDecreaseMs = (int) 25000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/field[@name='DEFAULT_MAX_INITIAL_BITRATE']"
		[Register ("DEFAULT_MAX_INITIAL_BITRATE")]
		public const int DefaultMaxInitialBitrate = (int) 800000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/field[@name='DEFAULT_MIN_DURATION_FOR_QUALITY_INCREASE_MS']"
		[Register ("DEFAULT_MIN_DURATION_FOR_QUALITY_INCREASE_MS")]
		public const int DefaultMinDurationForQualityIncreaseMs = (int) 10000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/field[@name='DEFAULT_MIN_DURATION_TO_RETAIN_AFTER_DISCARD_MS']"
		[Register ("DEFAULT_MIN_DURATION_TO_RETAIN_AFTER_DISCARD_MS")]
		public const int DefaultMinDurationToRetainAfterDiscardMs = (int) 25000;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/constructor[@name='FormatEvaluator.AdaptiveEvaluator' and count(parameter)=1 and parameter[1][@type='com.google.android.exoplayer.upstream.BandwidthMeter']]"
		[Register (".ctor", "(Lcom/google/android/exoplayer/upstream/BandwidthMeter;)V", "")]
		public unsafe FormatEvaluatorAdaptiveEvaluator (global::Com.Google.Android.Exoplayer.Upstream.IBandwidthMeter p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so the constructor returns
			// without creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// One argument slot per Java parameter. A null meter is sent as a null Java reference
			// rather than being rejected here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creation happens in two steps around SetHandle, which binds this wrapper to the new
			// object's reference and takes ownership of it (TransferLocalRef). The same signature
			// string must be used for both steps.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/exoplayer/upstream/BandwidthMeter;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/exoplayer/upstream/BandwidthMeter;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/constructor[@name='FormatEvaluator.AdaptiveEvaluator' and count(parameter)=6 and parameter[1][@type='com.google.android.exoplayer.upstream.BandwidthMeter'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='float']]"
		[Register (".ctor", "(Lcom/google/android/exoplayer/upstream/BandwidthMeter;IIIIF)V", "")]
		public unsafe FormatEvaluatorAdaptiveEvaluator (global::Com.Google.Android.Exoplayer.Upstream.IBandwidthMeter p0, int p1, int p2, int p3, int p4, float p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The six values are matched to the Java constructor by position, in the order of the
			// (…IIIIF)V signature. Nothing here checks their ranges, so any validation is left to
			// the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/android/exoplayer/upstream/BandwidthMeter;IIIIF)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/android/exoplayer/upstream/BandwidthMeter;IIIIF)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/method[@name='disable' and count(parameter)=0]"
		[Register ("disable", "()V", "")]
		public unsafe void Disable ()
		{
			// Passing null as the argument array matches the ()V signature. The call dispatches
			// virtually on the Java object.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("disable.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/method[@name='enable' and count(parameter)=0]"
		[Register ("enable", "()V", "")]
		public unsafe void Enable ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("enable.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer.chunk']/class[@name='FormatEvaluator.AdaptiveEvaluator']/method[@name='evaluate' and count(parameter)=4 and parameter[1][@type='java.util.List&lt;? extends com.google.android.exoplayer.chunk.MediaChunk&gt;'] and parameter[2][@type='long'] and parameter[3][@type='com.google.android.exoplayer.chunk.Format[]'] and parameter[4][@type='com.google.android.exoplayer.chunk.FormatEvaluator.Evaluation']]"
		[Register ("evaluate", "(Ljava/util/List;J[Lcom/google/android/exoplayer/chunk/Format;Lcom/google/android/exoplayer/chunk/FormatEvaluator$Evaluation;)V", "")]
		public unsafe void Evaluate (global::System.Collections.Generic.IList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk> p0, long p1, global::Com.Google.Android.Exoplayer.Chunk.Format[] p2, global::Com.Google.Android.Exoplayer.Chunk.FormatEvaluatorEvaluation p3)
		{
			// The list and the Format array each become a new local Java reference for the
			// duration of the call; both are released in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Google.Android.Exoplayer.Chunk.MediaChunk>.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// p3 is passed as the Java object itself, not a copy, so any fields Java sets on
				// it can be read afterward through FormatEvaluatorEvaluation's properties.
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("evaluate.(Ljava/util/List;J[Lcom/google/android/exoplayer/chunk/Format;Lcom/google/android/exoplayer/chunk/FormatEvaluator$Evaluation;)V", this, __args);
			} finally {
				// The finally block releases the references even when the Java call throws. The
				// list reference is always deleted; the array is copied back and deleted only when
				// p2 was non-null.
				JNIEnv.DeleteLocalRef (native_p0);
				if (p2 != null) {
					// Overwrites p2's elements with whatever the Java array holds after the call,
					// so formats Java replaced or reordered in place appear in the caller's array.
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}
	}
}
