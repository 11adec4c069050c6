/*
 * Exposes a Java Subtitle to managed code and lets a managed class implement one. It covers the
 * Java methods getStartTime, getEventTimeCount and getLastEventTime, plus getEventTime(int),
 * getNextEventTimeIndex(long) and getCues(long). ISubtitleInvoker wraps a Java object, validates
 * it, caches its class as a global reference and reaches each member through a method ID looked up
 * once per wrapper. The handler and n_ methods carry Java calls to a managed implementation.
 * GetCues is the only member that converts a collection, mapping between java.util.List and
 * IList<Cue> in each direction.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Google.Android.Exoplayer.Text {
	[Register ("com/google/android/exoplayer/text/Subtitle", "", "Com.Google.Android.Exoplayer.Text.ISubtitleInvoker")]
	public interface ISubtitle : IJavaObject
	{
		/// <summary>
		/// Read-only property mapped to getEventTimeCount, with signature "()I".
		/// </summary>
		int EventTimeCount {
			[Register ("getEventTimeCount", "()I", "GetGetEventTimeCountHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// "()J": LastEventTime comes back as a Java long.
		/// </summary>
		long LastEventTime {
			[Register ("getLastEventTime", "()J", "GetGetLastEventTimeHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		long StartTime {
			[Register ("getStartTime", "()J", "GetGetStartTimeHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
			get;
		}

		/// <summary>
		/// "(J)Ljava/util/List;" takes a long and returns a raw java.util.List, which the binding
		/// presents as IList&lt;Cue&gt;.
		/// </summary>
		[Register ("getCues", "(J)Ljava/util/List;", "GetGetCues_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		IList<Cue> GetCues (long timeUs);

		/// <summary>
		/// "(I)J" takes an int index and returns a long; the binding passes index through without
		/// checking it against EventTimeCount.
		/// </summary>
		[Register ("getEventTime", "(I)J", "GetGetEventTime_IHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		long GetEventTime (int index);

		/// <summary>
		/// "(J)I" takes a long time and returns an int index.
		/// </summary>
		[Register ("getNextEventTimeIndex", "(J)I", "GetGetNextEventTimeIndex_JHandler:Com.Google.Android.Exoplayer.Text.ISubtitleInvoker, ExoPlayerBinding")]
		int GetNextEventTimeIndex (long timeUs);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer/text/Subtitle", DoNotGenerateAcw=true)]
	internal class ISubtitleInvoker : global::Java.Lang.Object, ISubtitle {
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/android/exoplayer/text/Subtitle", typeof (ISubtitleInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global class reference, owned by this wrapper until Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the wrapper is built, so a non-Subtitle handle never produces a
			// usable ISubtitleInvoker.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.exoplayer.text.Subtitle"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISubtitleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted and then freed, leaving only the global one in
			// class_ref.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getEventTimeCount;
#pragma warning disable 0169
		static Delegate GetGetEventTimeCountHandler ()
		{
			if (cb_getEventTimeCount == null)
				cb_getEventTimeCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEventTimeCount);
			return cb_getEventTimeCount;
		}

		static int n_GetEventTimeCount (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed count is returned to Java as a plain int.
			return __this.EventTimeCount;
		}
#pragma warning restore 0169

		IntPtr id_getEventTimeCount;
		public unsafe int EventTimeCount {
			get {
				if (id_getEventTimeCount == IntPtr.Zero)
					id_getEventTimeCount = JNIEnv.GetMethodID (class_ref, "getEventTimeCount", "()I");
				// No arguments, so only the handle and the cached ID are passed.
				return JNIEnv.CallIntMethod (Handle, id_getEventTimeCount);
			}
		}

		static Delegate cb_getLastEventTime;
#pragma warning disable 0169
		static Delegate GetGetLastEventTimeHandler ()
		{
			if (cb_getLastEventTime == null)
				cb_getLastEventTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetLastEventTime);
			return cb_getLastEventTime;
		}

		static long n_GetLastEventTime (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The long is returned to Java without conversion.
			return __this.LastEventTime;
		}
#pragma warning restore 0169

		IntPtr id_getLastEventTime;
		public unsafe long LastEventTime {
			get {
				if (id_getLastEventTime == IntPtr.Zero)
					id_getLastEventTime = JNIEnv.GetMethodID (class_ref, "getLastEventTime", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getLastEventTime);
			}
		}

		static Delegate cb_getStartTime;
#pragma warning disable 0169
		static Delegate GetGetStartTimeHandler ()
		{
			if (cb_getStartTime == null)
				cb_getStartTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetStartTime);
			return cb_getStartTime;
		}

		static long n_GetStartTime (IntPtr jnienv, IntPtr native__this)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The start time passes back to Java unchanged.
			return __this.StartTime;
		}
#pragma warning restore 0169

		IntPtr id_getStartTime;
		public unsafe long StartTime {
			get {
				if (id_getStartTime == IntPtr.Zero)
					id_getStartTime = JNIEnv.GetMethodID (class_ref, "getStartTime", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getStartTime);
			}
		}

		static Delegate cb_getCues_J;
#pragma warning disable 0169
		static Delegate GetGetCues_JHandler ()
		{
			if (cb_getCues_J == null)
				cb_getCues_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetCues_J);
			return cb_getCues_J;
		}

		static IntPtr n_GetCues_J (IntPtr jnienv, IntPtr native__this, long timeUs)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Cue>.ToLocalJniHandle produces a local reference to a Java list for the
			// managed result, and that reference becomes the callback's return value.
			return global::Android.Runtime.JavaList<Cue>.ToLocalJniHandle (__this.GetCues (timeUs));
		}
#pragma warning restore 0169

		IntPtr id_getCues_J;
		public unsafe IList<Cue> GetCues (long timeUs)
		{
			if (id_getCues_J == IntPtr.Zero)
				id_getCues_J = JNIEnv.GetMethodID (class_ref, "getCues", "(J)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (timeUs);
			// The local reference returned by getCues goes to FromJniHandle with TransferLocalRef,
			// so the resulting IList<Cue> takes it over and no DeleteLocalRef follows.
			return global::Android.Runtime.JavaList<Cue>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCues_J, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getEventTime_I;
#pragma warning disable 0169
		static Delegate GetGetEventTime_IHandler ()
		{
			if (cb_getEventTime_I == null)
				cb_getEventTime_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetEventTime_I);
			return cb_getEventTime_I;
		}

		static long n_GetEventTime_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The index arrives as a plain int and the managed long is returned unchanged.
			return __this.GetEventTime (index);
		}
#pragma warning restore 0169

		IntPtr id_getEventTime_I;
		public unsafe long GetEventTime (int index)
		{
			if (id_getEventTime_I == IntPtr.Zero)
				id_getEventTime_I = JNIEnv.GetMethodID (class_ref, "getEventTime", "(I)J");
			JValue* __args = stackalloc JValue [1];
			// index fills the single slot that "(I)J" expects.
			__args [0] = new JValue (index);
			return JNIEnv.CallLongMethod (Handle, id_getEventTime_I, __args);
		}

		static Delegate cb_getNextEventTimeIndex_J;
#pragma warning disable 0169
		static Delegate GetGetNextEventTimeIndex_JHandler ()
		{
			if (cb_getNextEventTimeIndex_J == null)
				cb_getNextEventTimeIndex_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, int>) n_GetNextEventTimeIndex_J);
			return cb_getNextEventTimeIndex_J;
		}

		static int n_GetNextEventTimeIndex_J (IntPtr jnienv, IntPtr native__this, long timeUs)
		{
			Com.Google.Android.Exoplayer.Text.ISubtitle __this = global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer.Text.ISubtitle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The time arrives as a long and the managed int result goes straight back.
			return __this.GetNextEventTimeIndex (timeUs);
		}
#pragma warning restore 0169

		IntPtr id_getNextEventTimeIndex_J;
		public unsafe int GetNextEventTimeIndex (long timeUs)
		{
			if (id_getNextEventTimeIndex_J == IntPtr.Zero)
				id_getNextEventTimeIndex_J = JNIEnv.GetMethodID (class_ref, "getNextEventTimeIndex", "(J)I");
			JValue* __args = stackalloc JValue [1];
			// timeUs fills the single long slot.
			__args [0] = new JValue (timeUs);
			return JNIEnv.CallIntMethod (Handle, id_getNextEventTimeIndex_J, __args);
		}

	}
}
