// Stand-in of the Xamarin.Android host (Mono.Android), namespaces Java.Lang, Java.Util, Java.IO and
// Java.Security: only what the bindings 001 and 002 and their callers use. A peer holds the handle the
// stand-in gave out; GetObject wraps a handle as the real runtime does, in T's invoker for an interface.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		/// <summary>
		/// A new Java object of this object's own class, as for a managed subclass that implements a Java interface;
		/// the handle leads back to this peer when Java hands it to C#.
		/// </summary>
		public Object ()
		{
			handle = JavaCallLog.NewObject (JavaCallLog.JniName (GetType ()), GetType (), "()V", new object [0], this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = handle;
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			handle = IntPtr.Zero;
		}

		/// <summary>
		/// The C# peer whose handle it is, else wraps a handle: in T itself, in the invoker T's Register attribute
		/// names when T is an interface, or in T's "Invoker" subclass when T is abstract. A Java null gives null.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JavaCallLog.ValueOf (handle) is T peer)
				return peer;
			var type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (((RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute))).Connector.Replace ('/', '+'), true);
			else if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}
	}

	public interface ICharSequence : IJavaObject
	{
	}

	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>A Java string made from the managed one through JNIEnv.NewString.</summary>
	public sealed class String : Object, ICharSequence
	{
		public String (string value) : base (JNIEnv.NewString (value), JniHandleOwnership.TransferLocalRef)
		{
		}
	}

	public sealed class Boolean : Object
	{
	}

	public sealed class Integer : Object
	{
	}

	public sealed class Float : Object
	{
	}

	public class Throwable : System.Exception, IJavaObject
	{
		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			Handle = javaReference;
		}

		public IntPtr Handle { get; }

		public void Dispose ()
		{
		}
	}

	public class Exception : Throwable
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.Util
{
	public sealed class UUID : Java.Lang.Object
	{
		internal UUID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

// Java.IO and Java.Security hold one type each so that the bindings' "using Java.IO;" and "using
// Java.Security;" resolve; nothing in them is used.
namespace Java.IO
{
	public interface ISerializable : IJavaObject
	{
	}
}

namespace Java.Security
{
	public interface IKey : IJavaObject
	{
	}
}
