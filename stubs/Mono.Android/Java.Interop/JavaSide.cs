// Stand-in of the Android host for this machine: there is no Java VM here. A "Java side" is C#
// code registered for a JNI class name; it answers the binding's "name.(signature)" calls with
// the arguments unmarshalled to C# values (string, int, bool, long, ..., byte[], JavaObject,
// or the C# peer of an object the app made). A class with no Java side fails with a Java error,
// as a missing class would.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	/// <summary>A Java object made on the Java side: its class and its fields.</summary>
	public class JavaObject
	{
		public JavaObject (string className)
		{
			ClassName = className;
		}

		public string ClassName { get; }

		public Dictionary<string, object> Fields { get; } = new Dictionary<string, object> ();

		public override string ToString () => ClassName + "@" + GetHashCode ().ToString ("x");
	}

	/// <summary>The Java side of one Java class.</summary>
	public class JavaSide
	{
		static readonly Dictionary<string, JavaSide> sides = new Dictionary<string, JavaSide> ();
		readonly Dictionary<string, Func<JavaObject, object[], object>> answers = new Dictionary<string, Func<JavaObject, object[], object>> ();

		/// <param name="className">JNI name, e.g. "com/ralvador/tapkeywrapperlib/Status".</param>
		/// <param name="supertypes">Its superclass and interfaces (JNI names); calls it does not answer go to the first one.</param>
		public JavaSide (string className, params string[] supertypes)
		{
			ClassName = className;
			Supertypes = supertypes;
		}

		public string ClassName { get; }

		public string[] Supertypes { get; }

		/// <summary>Static fields, by name.</summary>
		public Dictionary<string, object> StaticFields { get; } = new Dictionary<string, object> ();

		/// <summary>
		/// Answers a call. member is "name.(signature)", constructors are "&lt;init&gt;.(signature)";
		/// self is null for static methods.
		/// </summary>
		public JavaSide On (string member, Func<JavaObject, object[], object> answer)
		{
			answers [member] = answer;
			return this;
		}

		/// <summary>Makes this the Java side of its class, in place of any earlier one.</summary>
		public static void Register (JavaSide side)
		{
			lock (sides)
				sides [side.ClassName] = side;
		}

		public static JavaSide Find (string className)
		{
			lock (sides)
				return className != null && sides.TryGetValue (className, out var side) ? side : null;
		}

		/// <summary>
		/// Java code calling a method on a Java object: a JavaObject is answered by its class's Java
		/// side; an object made in C# (a listener, a callback) runs its C# method through the
		/// binding's generated JNI code.
		/// </summary>
		public static object Call (object target, string member, params object[] args)
		{
			return Jvm.CallVirtual (target, null, member, args ?? Array.Empty<object> ());
		}

		/// <summary>Answers a call on self; by default the registered answer, else the superclass's.</summary>
		public virtual object Answer (JavaObject self, string member, object[] args)
		{
			if (answers.TryGetValue (member, out var answer))
				return answer (self, args);
			if (member == "<init>.()V")
				return null;
			var super = Supertypes.Length > 0 ? Find (Supertypes [0]) : null;
			if (super != null)
				return super.Answer (self, member, args);
			throw new Java.Lang.NoSuchMethodError (ClassName + "." + member);
		}

		internal bool IsA (string className)
		{
			if (ClassName == className)
				return true;
			foreach (var s in Supertypes)
				if (s == className || (Find (s)?.IsA (className) ?? false))
					return true;
			return false;
		}

		internal static JavaSide Require (string className)
		{
			return Find (className) ?? throw new Java.Lang.NoClassDefFoundError (className);
		}
	}
}
