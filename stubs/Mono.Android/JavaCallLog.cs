// Stand-in of the Xamarin.Android host (Mono.Android / Java.Interop): not the real runtime, and no JVM
// behind it. Every call a binding makes into Java is appended to JavaCallLog and answered with a default
// value or a new handle; this file holds that log and the table of handles handed out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	/// <summary>One call into Java: the Java class, the member with its JNI signature, the argument values.</summary>
	public sealed class JavaCall
	{
		internal JavaCall (string javaClass, string name, string signature, IntPtr self, object[] arguments, object result)
		{
			Class = javaClass;
			Name = name;
			Signature = signature;
			Self = self;
			Arguments = arguments;
			Result = result;
		}

		/// <summary>"com/pelralor/text/Styled", or "JNIEnv" (and JavaList, JavaDictionary) for the runtime's own calls.</summary>
		public string Class { get; }
		/// <summary>Java member name ("&lt;init&gt;" for a constructor), or the JNIEnv function.</summary>
		public string Name { get; }
		/// <summary>JNI signature, "(Ljava/lang/String;)V" for a method, "I" for a field; empty for JNIEnv.</summary>
		public string Signature { get; }
		/// <summary>Handle of the instance called; zero for a static member or JNIEnv.</summary>
		public IntPtr Self { get; }
		/// <summary>
		/// As sent to Java: bool, int, long, float, double, or an IntPtr handle (zero is a Java null); for
		/// JNIEnv, JavaList and JavaDictionary the managed values given (a string, an array, a list).
		/// </summary>
		public object[] Arguments { get; }
		/// <summary>What the stand-in answered: a new handle, a default value, or null for void.</summary>
		public object Result { get; }

		public override string ToString ()
		{
			var text = (Self == IntPtr.Zero ? "" : JavaCallLog.Describe (Self) + " ") + Class + "." + Name;
			var arguments = string.Join (", ", Arguments.Select (JavaCallLog.Describe));
			if (Signature.StartsWith ("(") || Signature.Length == 0)
				text += Signature + " (" + arguments + ")";
			else
				text += ":" + Signature + (Arguments.Length == 0 ? "" : " = " + arguments);
			return Result == null ? text : text + " -> " + (Result is IntPtr handle && handle != IntPtr.Zero ? "#" + handle : JavaCallLog.Describe (Result));
		}
	}

	/// <summary>The calls made into Java so far, oldest first.</summary>
	public static class JavaCallLog
	{
		sealed class JavaRef
		{
			public string Class;
			public object Value;
		}

		static readonly List<JavaCall> calls = new List<JavaCall> ();
		static readonly Dictionary<IntPtr, JavaRef> handles = new Dictionary<IntPtr, JavaRef> ();
		static long lastHandle;

		public static IReadOnlyList<JavaCall> Calls {
			get { lock (calls) return calls.ToArray (); }
		}

		internal static object Add (string javaClass, string name, string signature, IntPtr self, object[] arguments, object result = null)
		{
			lock (calls)
				calls.Add (new JavaCall (javaClass, name, signature, self, arguments, result));
			return result;
		}

		internal static IntPtr NewHandle (string javaClass, object value = null)
		{
			lock (handles) {
				var handle = new IntPtr (++lastHandle);
				handles [handle] = new JavaRef { Class = javaClass, Value = value };
				return handle;
			}
		}

		/// <summary>A new reference to the same Java object (a local or global reference, or its class).</summary>
		internal static IntPtr NewReference (IntPtr handle)
		{
			return NewHandle (ClassOf (handle), ValueOf (handle));
		}

		internal static string ClassOf (IntPtr handle)
		{
			lock (handles) return handles.TryGetValue (handle, out var r) ? r.Class : null;
		}

		internal static object ValueOf (IntPtr handle)
		{
			lock (handles) return handles.TryGetValue (handle, out var r) ? r.Value : null;
		}

		/// <summary>The JNI class name of a managed type: its Register name, else the name of its own Java class.</summary>
		internal static string JniName (Type type)
		{
			var register = (RegisterAttribute) Attribute.GetCustomAttribute (type, typeof (RegisterAttribute), false);
			return register != null ? register.Name : type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		/// <summary>"(ILjava/lang/String;[F)V" gives I, Ljava/lang/String;, [F.</summary>
		internal static List<string> ParameterTypes (string signature)
		{
			var types = new List<string> ();
			for (int i = 1; signature [i] != ')'; ) {
				int start = i;
				while (signature [i] == '[')
					i++;
				i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
				types.Add (signature.Substring (start, i - start));
			}
			return types;
		}

		/// <summary>The class of an object of JNI type "Lcom/x/Y;" or "[F".</summary>
		internal static string ClassOfType (string type)
		{
			return type [0] == 'L' ? type.Substring (1, type.Length - 2) : type;
		}

		internal static unsafe object[] Arguments (string signature, JniArgumentValue* args)
		{
			var types = ParameterTypes (signature);
			var values = new object [types.Count];
			for (int i = 0; i < values.Length; i++) {
				switch (types [i] [0]) {
				case 'Z': values [i] = args [i].z; break;
				case 'I': values [i] = args [i].i; break;
				case 'J': values [i] = args [i].j; break;
				case 'F': values [i] = args [i].f; break;
				case 'D': values [i] = args [i].d; break;
				default: values [i] = args [i].l; break;
				}
			}
			return values;
		}

		/// <summary>A new Java object of the class of "type", made by the constructor "signature" of "javaClass"; "peer" is its C# peer.</summary>
		internal static IntPtr NewObject (string javaClass, Type type, string signature, object[] arguments, object peer = null)
		{
			return (IntPtr) Add (javaClass, "<init>", signature, IntPtr.Zero, arguments, NewHandle (JniName (type), peer));
		}

		/// <summary>A method call; "encodedMember" is "name.signature" as the bindings write it.</summary>
		internal static unsafe object Invoke (string javaClass, string encodedMember, IntPtr self, JniArgumentValue* args)
		{
			int dot = encodedMember.IndexOf ('.');
			string name = encodedMember.Substring (0, dot), signature = encodedMember.Substring (dot + 1);
			return Add (javaClass, name, signature, self, Arguments (signature, args), Answer (signature.Substring (signature.IndexOf (')') + 1)));
		}

		/// <summary>A field read ("name.type", no arguments) or write (the value as the one argument).</summary>
		internal static object Field (string javaClass, string encodedMember, IntPtr self, params object[] value)
		{
			int dot = encodedMember.IndexOf ('.');
			string name = encodedMember.Substring (0, dot), type = encodedMember.Substring (dot + 1);
			return Add (javaClass, name, type, self, value, value.Length == 0 ? Answer (type) : null);
		}

		/// <summary>Answers a call whose JNI result type is "type": a new handle for an object, else the default value.</summary>
		internal static object Answer (string type)
		{
			switch (type [0]) {
			case 'V': return null;
			case 'Z': return false;
			case 'I': return 0;
			case 'J': return 0L;
			case 'F': return 0f;
			case 'D': return 0d;
			default: return NewHandle (ClassOfType (type));
			}
		}

		internal static string Describe (object value)
		{
			switch (value) {
			case null:
				return "null";
			case IntPtr handle:
				if (handle == IntPtr.Zero)
					return "null";
				return ValueOf (handle) is string s && ClassOf (handle) == "java/lang/String" ? "#" + handle + "=" + Quote (s) : "#" + handle;
			case IJavaObject peer:
				return Describe (peer.Handle);
			case string text:
				return Quote (text);
			case bool flag:
				return flag ? "true" : "false";
			case Array array:
				return array.GetType ().GetElementType ().Name + "[" + array.Length + "]";
			case IEnumerable items:
				return "[" + string.Join (", ", items.Cast<object> ().Select (Describe)) + "]";
			case IFormattable number:
				return number.ToString (null, CultureInfo.InvariantCulture);
			default:
				return value.ToString ();
			}
		}

		static string Quote (string text)
		{
			return "\"" + text + "\"";
		}
	}
}
