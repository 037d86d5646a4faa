// Stand-in of the Android host for this machine: the member access the generated bindings call
// (constructors, methods and fields by "name.(signature)"), sent to the Java side of the class.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	public enum JniObjectReferenceType
	{
		Invalid,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Local)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	/// <summary>One JNI argument: a jvalue, read by the signature's type letter.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] sbyte b;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] short s;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] double d;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) : this () { z = value; }
		public JniArgumentValue (sbyte value) : this () { b = value; }
		public JniArgumentValue (char value) : this () { c = value; }
		public JniArgumentValue (short value) : this () { s = value; }
		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (long value) : this () { j = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (double value) : this () { d = value; }
		public JniArgumentValue (IntPtr value) : this () { l = value; }
		public JniArgumentValue (JniObjectReference value) : this () { l = value.Handle; }
		public JniArgumentValue (IJavaPeerable value) : this () { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }

		internal object Read (char type)
		{
			switch (type) {
			case 'Z': return z;
			case 'B': return b;
			case 'C': return c;
			case 'S': return s;
			case 'I': return i;
			case 'J': return j;
			case 'F': return f;
			case 'D': return d;
			default: return Jvm.Get (l);
			}
		}
	}

	/// <summary>A Java class; its PeerReference is the class object's handle.</summary>
	public sealed class JniType
	{
		static readonly Dictionary<string, JniType> types = new Dictionary<string, JniType> ();

		JniType (string name)
		{
			Name = name;
		}

		public string Name { get; }

		public JniObjectReference PeerReference => new JniObjectReference (Jvm.NewRef (this), JniObjectReferenceType.Global);

		internal static JniType Of (string name)
		{
			lock (types) {
				if (!types.TryGetValue (name, out var type))
					types [name] = type = new JniType (name);
				return type;
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public string[] TypeParameters { get; }
	}

	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => JniType.Of (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static object Self (IJavaPeerable self) => Jvm.Get (self.PeerReference.Handle);

		static JniObjectReference Ref (object java) => new JniObjectReference (Jvm.NewRef (java));

		static string FieldName (string encodedMember) => encodedMember.Substring (0, encodedMember.IndexOf ('.'));

		static object Default (string encodedMember)
		{
			switch (encodedMember [encodedMember.IndexOf ('.') + 1]) {
			case 'Z': return false;
			case 'I': return 0;
			case 'J': return 0L;
			case 'F': return 0f;
			case 'D': return 0d;
			default: return null;
			}
		}

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				// declaringType is ignored here and this member set's constructor runs at once.
				// Java.Interop looks the constructor up for declaringType.
				return Ref (Jvm.New (members.JniPeerTypeName, constructorSignature, Jvm.ReadArgs (constructorSignature, parameters)));
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				// The Java side already ran the constructor in StartCreateInstance.
			}

			unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return Jvm.CallVirtual (Self (self), members.JniPeerTypeName, encodedMember, Jvm.ReadArgs (encodedMember, parameters));
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Invoke (encodedMember, self, parameters);
			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, self, parameters);
			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt32 (Invoke (encodedMember, self, parameters));
			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToInt64 (Invoke (encodedMember, self, parameters));
			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Convert.ToDouble (Invoke (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, self, parameters));
			public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, self, parameters));
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			unsafe object Invoke (string encodedMember, JniArgumentValue* parameters)
			{
				return Jvm.CallStatic (members.JniPeerTypeName, encodedMember, Jvm.ReadArgs (encodedMember, parameters));
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) => Invoke (encodedMember, parameters);
			public unsafe bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => (bool) Invoke (encodedMember, parameters);
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Ref (Invoke (encodedMember, parameters));
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members)
			{
				this.members = members;
			}

			static Dictionary<string, object> Fields (IJavaPeerable self)
			{
				// A peer made in C# holds no JavaObject, so its instance fields throw
				// NoSuchFieldError here. Through JNI it would read the field of the Java object
				// behind the peer.
				return (Self (self) as JavaObject)?.Fields ?? throw new Java.Lang.NoSuchFieldError (self.GetType ().FullName);
			}

			static object Get (string encodedMember, IJavaPeerable self)
			{
				// Any field name is accepted, and one never set reads as its type letter's default
				// (0, false or null). JNI's field lookup instead throws NoSuchFieldError for a
				// name the class does not declare.
				return Fields (self).TryGetValue (FieldName (encodedMember), out var v) ? v : Default (encodedMember);
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self) => Convert.ToInt32 (Get (encodedMember, self));
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => Ref (Get (encodedMember, self));
			public void SetValue (string encodedMember, IJavaPeerable self, int value) => Fields (self) [FieldName (encodedMember)] = value;
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Fields (self) [FieldName (encodedMember)] = Jvm.Get (value.Handle);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			Dictionary<string, object> Fields => JavaSide.Require (members.JniPeerTypeName).StaticFields;

			/// <summary>
			/// Static fields likewise accept any name and read the default until set. JNI would
			/// throw NoSuchFieldError for an undeclared field.
			/// </summary>
			object Get (string encodedMember) => Fields.TryGetValue (FieldName (encodedMember), out var v) ? v : Default (encodedMember);

			public bool GetBooleanValue (string encodedMember) => (bool) Get (encodedMember);
			public JniObjectReference GetObjectValue (string encodedMember) => Ref (Get (encodedMember));
			public void SetValue (string encodedMember, bool value) => Fields [FieldName (encodedMember)] = value;
			public void SetValue (string encodedMember, JniObjectReference value) => Fields [FieldName (encodedMember)] = Jvm.Get (value.Handle);
		}
	}
}
