/*
 * Holds an instance of a nested Java class as an opaque C# peer. No field or method of it can be
 * called from C#, so such an object can only be received from Java and passed back. The one
 * constructor adopts an existing handle, and every lookup runs through _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Hyphen {
	public partial class DefaultHyphenator {
		[global::Android.Runtime.Register ("com/pelralor/text/hyphen/DefaultHyphenator$TrieNode", DoNotGenerateAcw=true)]
		public class TrieNode : global::Java.Lang.Object {

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			/// <summary>
			/// The only way to get a peer: the runtime wraps a Java reference it receives, because
			/// C# code has no public constructor to call.
			/// </summary>
			protected TrieNode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Keys the class reference to the JNI name; class_ref and ThresholdClass both read the
			/// resolved class through it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/hyphen/DefaultHyphenator$TrieNode", typeof (TrieNode));
		}
	}
}
#pragma warning restore 1591
