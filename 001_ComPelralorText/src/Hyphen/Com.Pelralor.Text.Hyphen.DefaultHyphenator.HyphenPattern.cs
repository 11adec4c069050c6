/*
 * Lets C# code use a nested Java class as a peer object. Three static properties read preset
 * instances from Java static fields. Three instance properties read and write the Java object's
 * int and map fields, and the public constructor creates a new Java instance from two ints and a
 * map. Every access goes through the shared _members table, which resolves each field and method
 * by name plus JNI type signature, so each string must match the Java declaration exactly or the
 * lookup fails at run time. Local references returned by Java are handed over with
 * TransferLocalRef, so the wrapper owns and releases them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Pelralor.Text.Hyphen {
	public partial class DefaultHyphenator {
		[global::Android.Runtime.Register ("com/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern", DoNotGenerateAcw=true)]
		public class HyphenPattern : global::Java.Lang.Object {

			[Register ("DE")]
			public static global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern De {
				get {
					// Each read fetches the static field again over JNI and adopts the returned
					// local reference; the C# peer is never stored in this class.
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern> (_members.StaticFields.GetObjectValue ("DE.Lcom/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("EN_US")]
			public static global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern EnUs {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern> (_members.StaticFields.GetObjectValue ("EN_US.Lcom/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PT")]
			public static global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern Pt {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Pelralor.Text.Hyphen.DefaultHyphenator.HyphenPattern> (_members.StaticFields.GetObjectValue ("PT.Lcom/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads and writes go straight to the Java int field, so other Java code that uses the
			/// object sees the change at once.
			/// </summary>
			[Register ("leftMin")]
			public int LeftMin {
				get {
					return _members.InstanceFields.GetInt32Value ("leftMin.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("leftMin.I", this, value);
				}
			}

			[Register ("patternObject")]
			public global::System.Collections.IDictionary PatternObject {
				get {
					// The Java Map is exposed as the non-generic IDictionary. Its keys and values
					// come back as Java-side objects, so callers must cast them.
					return global::Android.Runtime.JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("patternObject.Ljava/util/Map;", this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					// The dictionary is turned into a local Java map reference. The field store
					// keeps its own reference, so the local one is deleted in finally, even when
					// the store throws.
					IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
					try {
						_members.InstanceFields.SetValue ("patternObject.Ljava/util/Map;", this, new JniObjectReference (native_value, JniObjectReferenceType.Invalid));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			[Register ("rightMin")]
			public int RightMin {
				get {
					return _members.InstanceFields.GetInt32Value ("rightMin.I", this);
				}
				set {
					_members.InstanceFields.SetValue ("rightMin.I", this, value);
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The base class compares the runtime class against this one to choose between a
			/// direct and a virtual Java call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java object that already exists; no Java constructor
			/// runs.
			/// </summary>
			protected HyphenPattern (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(IILjava/util/Map;)V", "")]
			public unsafe HyphenPattern (int p0, int p1, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, string> p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and this peer is being
				// attached to it, so a second Java instance must not be created.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(IILjava/util/Map;)V";
				// The managed map is converted to a local Java Map for the call. The finally block
				// deletes it after the Java constructor has run, whether or not the call succeeds.
				IntPtr native_p2 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p2);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					__args [2] = new JniArgumentValue (native_p2);
					// Passing GetType() lets a C# subclass get a Java object of its own matching
					// class. The handle is set before FinishCreateInstance so that Java callbacks
					// during construction can find this peer.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			/// <summary>
			/// Binds every member above to the JNI class name. As a static readonly field, it is
			/// initialized before any static property or constructor uses it.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelralor/text/hyphen/DefaultHyphenator$HyphenPattern", typeof (HyphenPattern));
		}
	}
}
#pragma warning restore 1591
