// Stand-in of the Xamarin.Android host (Mono.Android), namespace Android.Runtime: only the members the
// bindings 001 and 002 and their callers use. JNIEnv calls are appended to JavaCallLog and answered with a
// new handle or a default value; what a JVM would do with them is not imitated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		/// <summary>For an interface, the name of its invoker type.</summary>
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate itself in this stub; Mono.Android wraps it so that an exception
		/// thrown in the managed callback is caught before it reaches Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	/// <summary>An argument of the JNIEnv.Call*Method functions; same layout as JniArgumentValue.</summary>
	public struct JValue
	{
		internal JniArgumentValue value;

		public JValue (bool z)
		{
			value = new JniArgumentValue (z);
		}

		public JValue (int i)
		{
			value = new JniArgumentValue (i);
		}

		public JValue (IntPtr l)
		{
			value = new JniArgumentValue (l);
		}

		public JValue (long j)
		{
			value = new JniArgumentValue (j);
		}

		public JValue (double d)
		{
			value = new JniArgumentValue (d);
		}

		public JValue (IJavaObject l)
		{
			value = new JniArgumentValue (l == null ? IntPtr.Zero : l.Handle);
		}
	}

	public static unsafe class JNIEnv
	{
		static T Log<T> (string function, T result, object[] arguments)
		{
			JavaCallLog.Add ("JNIEnv", function, "", IntPtr.Zero, arguments, result);
			return result;
		}

		public static IntPtr NewString (string text)
		{
			return Log ("NewString", text == null ? IntPtr.Zero : JavaCallLog.NewHandle ("java/lang/String", text), new object [] { text });
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return Log ("GetString", JavaCallLog.ClassOf (value) == "java/lang/String" ? (string) JavaCallLog.ValueOf (value) : null, new object [] { value });
		}

		/// <summary>
		/// Only logged in this stub, so no reference is released, unlike Mono.Android, where this
		/// frees the JNI local reference.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject)
		{
			Log<object> ("DeleteLocalRef", null, new object [] { jobject });
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			Log<object> ("DeleteGlobalRef", null, new object [] { jobject });
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return Log ("NewGlobalRef", JavaCallLog.NewReference (jobject), new object [] { jobject });
		}

		/// <summary>A new local reference to the object (JNI NewLocalRef).</summary>
		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			var handle = value == null ? IntPtr.Zero : value.Handle;
			return Log ("ToLocalJniHandle", value == null ? IntPtr.Zero : JavaCallLog.NewReference (handle), new object [] { handle });
		}

		public static IntPtr FindClass (string classname)
		{
			return Log ("FindClass", JavaCallLog.NewHandle ("java/lang/Class", classname), new object [] { classname });
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return Log ("GetObjectClass", JavaCallLog.NewHandle ("java/lang/Class", JavaCallLog.ClassOf (jobject)), new object [] { jobject });
		}

		/// <summary>There is no class hierarchy here, so every object is taken to be of the class asked.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return Log ("IsInstanceOf", true, new object [] { obj, clazz });
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return Log ("GetClassNameFromInstance", JavaCallLog.ClassOf (jobject)?.Replace ('/', '.'), new object [] { jobject });
		}

		/// <summary>The id remembers the class, name and signature, so a call through it is logged as that Java member.</summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return Log ("GetMethodID", JavaCallLog.NewHandle (null, new [] { (string) JavaCallLog.ValueOf (kls), name, signature }), new object [] { kls, name, signature });
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig)
		{
			return Log ("GetStaticMethodID", JavaCallLog.NewHandle (null, new [] { (string) JavaCallLog.ValueOf (jclass), name, sig }), new object [] { jclass, name, sig });
		}

		static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var method = (string []) JavaCallLog.ValueOf (jmethod);
			return JavaCallLog.Invoke (method [0], method [1] + "." + method [2], jobject, (JniArgumentValue*) parms);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (bool) Call (jobject, jmethod, null);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (bool) Call (jobject, jmethod, parms);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (int) Call (jobject, jmethod, null);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (int) Call (jobject, jmethod, parms);
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (long) Call (jobject, jmethod, null);
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (long) Call (jobject, jmethod, parms);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod)
		{
			return (IntPtr) Call (jobject, jmethod, null);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			return (IntPtr) Call (jobject, jmethod, parms);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
		}

		/// <summary>A static method of jclass; the call is logged with no instance.</summary>
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return (IntPtr) Call (IntPtr.Zero, jmethod, p);
		}

		public static string GetJniName (Type type)
		{
			return JavaCallLog.JniName (type);
		}

		/// <summary>
		/// Ignores transfer and element_type and returns the array kept for the handle, the same
		/// object on each call; Mono.Android copies the Java elements into a new managed array.
		/// </summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			return Log ("GetArray", JavaCallLog.ValueOf (array_ptr) as Array, new object [] { array_ptr });
		}

		/// <summary>A Java array holding a copy of the elements.</summary>
		public static IntPtr NewArray<T> (T[] array)
		{
			var type = "[" + (typeof (T) == typeof (float) ? "F" : typeof (T) == typeof (byte) ? "B" : "L" + JavaCallLog.JniName (typeof (T)) + ";");
			return Log ("NewArray", array == null ? IntPtr.Zero : JavaCallLog.NewHandle (type, array.Clone ()), new object [] { array });
		}

		/// <summary>Copies the Java array back into dest after a call; Java changed nothing here, so the elements stay.</summary>
		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			Log<object> ("CopyArray", null, new object [] { src, dest });
		}

		/// <summary>Copies a managed array back into the Java array it came from, after Java called into C#.</summary>
		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			Log<object> ("CopyArray", null, new object [] { src, dest });
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value)
		{
			return JNIEnv.ToLocalJniHandle (value);
		}
	}

	public class JavaList<T>
	{
		/// <summary>
		/// Logs the call and gives null for every handle in this stub; Mono.Android gives null only
		/// for a zero handle and otherwise a list backed by the Java object.
		/// </summary>
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			JavaCallLog.Add ("JavaList", "FromJniHandle", "", IntPtr.Zero, new object [] { handle });
			return null;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			var handle = items == null ? IntPtr.Zero : JavaCallLog.NewHandle ("java/util/ArrayList", items);
			return (IntPtr) JavaCallLog.Add ("JavaList", "ToLocalJniHandle", "", IntPtr.Zero, new object [] { items }, handle);
		}
	}

	public class JavaDictionary
	{
		/// <summary>
		/// Null for every handle here, as with JavaList; Mono.Android returns a dictionary backed
		/// by the Java map for a non-zero handle.
		/// </summary>
		public static IDictionary FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			JavaCallLog.Add ("JavaDictionary", "FromJniHandle", "", IntPtr.Zero, new object [] { handle });
			return null;
		}

		public static IntPtr ToLocalJniHandle (IDictionary dictionary)
		{
			var handle = dictionary == null ? IntPtr.Zero : JavaCallLog.NewHandle ("java/util/HashMap", dictionary);
			return (IntPtr) JavaCallLog.Add ("JavaDictionary", "ToLocalJniHandle", "", IntPtr.Zero, new object [] { dictionary }, handle);
		}
	}

	public class JavaDictionary<K, V>
	{
		/// <summary>
		/// Like the non-generic FromJniHandle above, this stub gives null for every handle.
		/// </summary>
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			JavaCallLog.Add ("JavaDictionary", "FromJniHandle", "", IntPtr.Zero, new object [] { handle });
			return null;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			var handle = dictionary == null ? IntPtr.Zero : JavaCallLog.NewHandle ("java/util/HashMap", dictionary);
			return (IntPtr) JavaCallLog.Add ("JavaDictionary", "ToLocalJniHandle", "", IntPtr.Zero, new object [] { dictionary }, handle);
		}
	}

	/// <summary>A java.io.InputStream that reads the managed stream.</summary>
	public class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream value)
		{
			var handle = value == null ? IntPtr.Zero : JavaCallLog.NewHandle ("java/io/InputStream", value);
			return (IntPtr) JavaCallLog.Add ("InputStreamAdapter", "ToLocalJniHandle", "", IntPtr.Zero, new object [] { value }, handle);
		}
	}

	/// <summary>A managed stream over a java.io.InputStream: the stream the handle was made from.</summary>
	public class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			JavaCallLog.Add ("InputStreamInvoker", "FromJniHandle", "", IntPtr.Zero, new object [] { handle });
			return JavaCallLog.ValueOf (handle) as Stream;
		}
	}
}
