// Stand-in of the Xamarin.Android host (Java.Interop), namespace Java.Interop: only the members the
// bindings 001 and 002 use. Each constructor, method and field call is appended to
// Android.Runtime.JavaCallLog and answered with a new handle or a default value; no Java runs.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>
	/// Empty in this stub, while Java.Interop's IJavaPeerable declares the peer's reference, member
	/// table and lifetime members, so HandleOf below gets the handle by casting to IJavaObject
	/// instead.
	/// </summary>
	public interface IJavaPeerable
	{
	}

	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			// The reference type is dropped and only the handle kept; Java.Interop's
			// JniObjectReference also keeps the type in its Type property.
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] internal bool z;
		[FieldOffset (0)] internal int i;
		[FieldOffset (0)] internal long j;
		[FieldOffset (0)] internal float f;
		[FieldOffset (0)] internal double d;
		[FieldOffset (0)] internal IntPtr l;

		public JniArgumentValue (bool value) : this ()
		{
			z = value;
		}

		public JniArgumentValue (int value) : this ()
		{
			i = value;
		}

		public JniArgumentValue (long value) : this ()
		{
			j = value;
		}

		public JniArgumentValue (float value) : this ()
		{
			f = value;
		}

		public JniArgumentValue (double value) : this ()
		{
			d = value;
		}

		public JniArgumentValue (IntPtr value) : this ()
		{
			l = value;
		}
	}

	public sealed class JniType
	{
		internal JniType (string classname)
		{
			// Each JniType gets a fresh handle with no class lookup; Java.Interop's JniType finds
			// the class through JNI and throws when it does not exist.
			PeerReference = new JniObjectReference (JavaCallLog.NewHandle ("java/lang/Class", classname));
		}

		public JniObjectReference PeerReference { get; }
	}

	/// <summary>The member table of one Java class; its calls are logged under that class.</summary>
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (jniPeerTypeName);
			StaticMethods = new JniStaticMethods (jniPeerTypeName);
			InstanceFields = new JniInstanceFields (jniPeerTypeName);
			StaticFields = new JniStaticFields (jniPeerTypeName);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static IntPtr HandleOf (IJavaPeerable self)
		{
			return ((IJavaObject) self).Handle;
		}

		public sealed unsafe class JniInstanceMethods
		{
			readonly string javaClass;

			internal JniInstanceMethods (string javaClass)
			{
				this.javaClass = javaClass;
			}

			/// <summary>Logs the constructor call; the new object is of declaringType's Java class.</summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JavaCallLog.NewObject (javaClass, declaringType, constructorSignature, JavaCallLog.Arguments (constructorSignature, parameters)));
			}

			/// <summary>The constructor call was logged by StartCreateInstance.</summary>
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (bool) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (int) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (float) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return new JniObjectReference ((IntPtr) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters));
			}

			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (bool) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (int) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return (float) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters);
			}

			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return new JniObjectReference ((IntPtr) JavaCallLog.Invoke (javaClass, encodedMember, HandleOf (self), parameters));
			}
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly string javaClass;

			internal JniStaticMethods (string javaClass)
			{
				this.javaClass = javaClass;
			}

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			{
				JavaCallLog.Invoke (javaClass, encodedMember, IntPtr.Zero, parameters);
			}

			public int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters)
			{
				return (int) JavaCallLog.Invoke (javaClass, encodedMember, IntPtr.Zero, parameters);
			}

			public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return (float) JavaCallLog.Invoke (javaClass, encodedMember, IntPtr.Zero, parameters);
			}

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				return new JniObjectReference ((IntPtr) JavaCallLog.Invoke (javaClass, encodedMember, IntPtr.Zero, parameters));
			}
		}

		public sealed class JniInstanceFields
		{
			readonly string javaClass;

			internal JniInstanceFields (string javaClass)
			{
				this.javaClass = javaClass;
			}

			public bool GetBooleanValue (string encodedMember, IJavaPeerable self)
			{
				return (bool) JavaCallLog.Field (javaClass, encodedMember, HandleOf (self));
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self)
			{
				return (int) JavaCallLog.Field (javaClass, encodedMember, HandleOf (self));
			}

			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self)
			{
				return new JniObjectReference ((IntPtr) JavaCallLog.Field (javaClass, encodedMember, HandleOf (self)));
			}

			public void SetValue (string encodedMember, IJavaPeerable self, bool value)
			{
				JavaCallLog.Field (javaClass, encodedMember, HandleOf (self), value);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, int value)
			{
				JavaCallLog.Field (javaClass, encodedMember, HandleOf (self), value);
			}

			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value)
			{
				JavaCallLog.Field (javaClass, encodedMember, HandleOf (self), value.Handle);
			}
		}

		public sealed class JniStaticFields
		{
			readonly string javaClass;

			internal JniStaticFields (string javaClass)
			{
				this.javaClass = javaClass;
			}

			public JniObjectReference GetObjectValue (string encodedMember)
			{
				return new JniObjectReference ((IntPtr) JavaCallLog.Field (javaClass, encodedMember, IntPtr.Zero));
			}
		}
	}

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		/// <summary>
		/// The type parameters are ignored here; the Java.Interop attribute keeps them in its
		/// TypeParameters property.
		/// </summary>
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
		}
	}

	/// <summary>Java class to managed type lookups; the stand-in wraps by the type asked for, so none is registered.</summary>
	public static class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			// Null whatever is passed, while Mono.Android's LookupTypeMapping searches the
			// mappings array for javaType.
			return null;
		}
	}
}
