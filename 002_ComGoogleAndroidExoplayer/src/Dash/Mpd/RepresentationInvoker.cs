/*
 * Wraps Java Representation objects that the managed side knows only by their abstract type. Each
 * property calls the matching Java getter through the shared _members table and wraps the returned
 * Java reference as a managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Dash.Mpd
{
	[Register ("com/google/android/exoplayer/dash/mpd/Representation", DoNotGenerateAcw=true)]
	internal class RepresentationInvoker : global::Com.Google.Android.Exoplayer.Dash.Mpd.Representation {
		/// <summary>
		/// Binds this wrapper to an existing Java object handle; transfer tells whether the wrapper
		/// takes over that reference.
		/// </summary>
		public RepresentationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One table shared by every instance; it resolves the "name.signature" ids below against
		/// the Java Representation class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/dash/mpd/Representation", typeof (RepresentationInvoker));

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		public override unsafe global::Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex Index {
			[Register ("getIndex", "()Lcom/google/android/exoplayer/dash/DashSegmentIndex;", "GetGetIndexHandler")]
			get {
				const string __id = "getIndex.()Lcom/google/android/exoplayer/dash/DashSegmentIndex;";
				// TransferLocalRef hands the call's local reference to the wrapper; a null Java
				// result yields a null managed value.
				return Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Dash.IDashSegmentIndex> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri IndexUri {
			[Register ("getIndexUri", "()Lcom/google/android/exoplayer/dash/mpd/RangedUri;", "GetGetIndexUriHandler")]
			get {
				const string __id = "getIndexUri.()Lcom/google/android/exoplayer/dash/mpd/RangedUri;";
				// Follows the same pattern as Index, but wraps a RangedUri instead.
				return Java.Lang.Object.GetObject<global::Com.Google.Android.Exoplayer.Dash.Mpd.RangedUri> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reports the managed type that _members was made for: RepresentationInvoker itself.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
