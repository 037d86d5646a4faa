// Stand-in of the Android host for this machine: the "Java VM" the bindings run on. A handle
// table (IntPtr <-> Java object, and handle -> C# peer) and the dispatcher that sends each call
// to the Java side registered for the class (see JavaSide.cs) or, for objects made in C#, to
// their C# method through the binding's generated JNI code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
	internal static class Jvm
	{
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject> ();
		static long next = 0x10000;

		static Jvm ()
		{
			TypeManager.RegisterAppAssemblies ();
		}

		// Handles

		/// <summary>A reference to a Java object: strings and boxed numbers get a new local reference each time, other objects keep one handle.</summary>
		public static IntPtr NewRef (object java)
		{
			if (java == null)
				return IntPtr.Zero;
			if (java is IJavaObject peer && peer.Handle != IntPtr.Zero)
				return peer.Handle;
			lock (objects) {
				// Unlike JNI, where each new reference may be a distinct handle and only
				// IsSameObject tells whether two refer to one object, any object other than a
				// string or value type keeps a single handle here, so equal handles mean the same
				// object.
				bool local = java is string || java.GetType ().IsValueType;
				if (!local && handles.TryGetValue (java, out var h))
					return h;
				h = new IntPtr (++next);
				objects [h] = java;
				if (!local)
					handles [java] = h;
				return h;
			}
		}

		public static object Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (objects)
				return objects.TryGetValue (handle, out var o) ? o : throw new ArgumentException ("Invalid JNI handle 0x" + handle.ToString ("x"));
		}

		public static void DeleteRef (IntPtr handle)
		{
			lock (objects) {
				// JNI's DeleteLocalRef invalidates the reference it is given; here only a string
				// or boxed value with no peer is dropped, and the handle of any other object stays
				// valid afterwards.
				if (objects.TryGetValue (handle, out var o) && (o is string || o.GetType ().IsValueType) && !peers.ContainsKey (handle))
					objects.Remove (handle);
			}
		}

		public static void AddPeer (IntPtr handle, IJavaObject peer)
		{
			lock (objects)
				if (!peers.ContainsKey (handle))
					peers [handle] = peer;
		}

		public static void RemovePeer (IntPtr handle, IJavaObject peer)
		{
			lock (objects)
				if (peers.TryGetValue (handle, out var p) && p == peer)
					peers.Remove (handle);
		}

		public static string ClassOf (object java)
		{
			switch (java) {
			case null: return null;
			case string _: return "java/lang/String";
			case int _: return "java/lang/Integer";
			case long _: return "java/lang/Long";
			case bool _: return "java/lang/Boolean";
			case double _: return "java/lang/Double";
			case float _: return "java/lang/Float";
			case DateTime _: return "java/util/Date";
			case byte[] _: return "[B";
			case object[] _: return "[Ljava/lang/Object;";
			case JavaObject jo: return jo.ClassName;
			case JniType _: return "java/lang/Class";
			case IDictionary _: return "java/util/HashMap";
			case IList _: return "java/util/ArrayList";
			}
			return TypeManager.JavaNameOf (java.GetType ());
		}

		public static bool IsInstanceOf (object java, string className)
		{
			if (java == null)
				return false;
			if (className == "java/lang/Object")
				return true;
			var cls = ClassOf (java);
			if (cls == className || (JavaSide.Find (cls)?.IsA (className) ?? false))
				return true;
			var type = TypeManager.GetJavaToManagedType (className);
			return type != null && !(java is JavaObject) && type.IsInstanceOfType (java);
		}

		// Peers

		public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			IJavaObject existing;
			lock (objects)
				peers.TryGetValue (handle, out existing);
			if (existing != null && type.IsInstanceOfType (existing))
				return existing;
			var java = Get (handle);
			if (java is IJavaObject self && type.IsInstanceOfType (self))
				return self;
			var mapped = TypeManager.GetJavaToManagedType (ClassOf (java));
			if (mapped != null && type.IsAssignableFrom (mapped))
				type = mapped;
			if (type.IsInterface || type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker") ?? throw new InvalidCastException ("No invoker for " + type);
			try {
				return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		/// <summary>The C# value of a Java value, as the given C# type.</summary>
		public static object ToManaged (object java, Type type)
		{
			if (java == null || type == typeof (object) && !(java is JavaObject))
				return java;
			if (type.IsPrimitive)
				return Convert.ChangeType (java, type);
			if (type == typeof (string))
				return java.ToString ();
			if (type.IsArray) {
				var source = (Array) java;
				var result = Array.CreateInstance (type.GetElementType (), source.Length);
				for (int i = 0; i < source.Length; i++)
					result.SetValue (ToManaged (source.GetValue (i), type.GetElementType ()), i);
				return result;
			}
			var h = NewRef (java);
			return GetObject (h, JniHandleOwnership.DoNotTransfer, type);
		}

		/// <summary>The Java value of a C# value handed to Java.</summary>
		public static object ToJava (object value)
		{
			switch (value) {
			case IJavaObject peer: return Get (peer.Handle);
			case string _: return value;
			case Array a when !a.GetType ().GetElementType ().IsPrimitive: return a.Cast<object> ().Select (ToJava).ToArray ();
			case Array a: return a.Clone ();
			}
			return value;
		}

		/// <summary>A C# peer made by the host (the app's Application, its activities), with its own Java object.</summary>
		public static IJavaObject CreatePeer (Type type)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var wrap = type.GetConstructor (all, null, new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			if (type.GetConstructor (all, null, Type.EmptyTypes, null) != null || wrap == null)
				return (IJavaObject) Activator.CreateInstance (type, true);
			IntPtr h;
			lock (objects)
				h = new IntPtr (++next);
			var peer = (IJavaObject) wrap.Invoke (new object[] { h, JniHandleOwnership.DoNotTransfer });
			lock (objects) {
				objects [h] = peer;
				handles [peer] = h;
			}
			return peer;
		}

		// Signatures

		public static List<string> ParameterTypes (string signature)
		{
			var list = new List<string> ();
			int i = signature.IndexOf ('(') + 1;
			while (signature [i] != ')') {
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				list.Add (signature.Substring (start, ++i - start));
			}
			return list;
		}

		public static string ReturnType (string signature) => signature.Substring (signature.IndexOf (')') + 1);

		static bool IsReference (string type) => type [0] == 'L' || type [0] == '[';

		public static unsafe object[] ReadArgs (string signature, JniArgumentValue* args)
		{
			var types = ParameterTypes (signature);
			var result = new object [types.Count];
			for (int i = 0; i < types.Count; i++)
				result [i] = args [i].Read (types [i][0]);
			return result;
		}

		// Calls

		public static JavaObject New (string className, string signature, object[] args)
		{
			var self = new JavaObject (className);
			JavaSide.Require (className).Answer (self, "<init>." + signature, args);
			return self;
		}

		public static object CallStatic (string className, string member, object[] args)
		{
			return JavaSide.Require (className).Answer (null, member, args);
		}

		/// <summary>A call on a Java object, by its class; declaredClass is the class the binding calls through.</summary>
		public static object CallVirtual (object target, string declaredClass, string member, object[] args)
		{
			if (target == null)
				throw new Java.Lang.NullPointerException ("null." + member);
			if (target is IJavaObject peer && Get (peer.Handle) == peer)
				return CallPeer (peer, member, args);
			var cls = ClassOf (target);
			var side = JavaSide.Find (cls) ?? JavaSide.Find (declaredClass) ?? throw new Java.Lang.NoClassDefFoundError (cls);
			return side.Answer (target as JavaObject, member, args);
		}

		/// <summary>Java calling an object made in C#: the method registered for the member runs through its generated n_ method.</summary>
		static object CallPeer (IJavaObject peer, string member, object[] args)
		{
			int dot = member.IndexOf ('.');
			string name = member.Substring (0, dot), signature = member.Substring (dot + 1);
			var (method, connector) = FindRegistered (peer.GetType (), name, signature) ?? throw new Java.Lang.NoSuchMethodError (ClassOf (peer) + "." + member);
			var connectorType = method.DeclaringType;
			int colon = connector.IndexOf (':');
			if (colon >= 0) {
				connectorType = Type.GetType (connector.Substring (colon + 1).Trim (), true);
				connector = connector.Substring (0, colon);
			}
			var getter = connectorType.GetMethod (connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			var callback = (Delegate) getter.Invoke (null, null);
			var parameters = callback.GetType ().GetMethod ("Invoke").GetParameters ();
			var types = ParameterTypes (signature);
			var values = new object [types.Count + 2];
			var refs = new List<IntPtr> ();
			values [0] = IntPtr.Zero;
			values [1] = peer.Handle;
			for (int i = 0; i < types.Count; i++) {
				if (IsReference (types [i])) {
					var h = NewRef (args [i]);
					refs.Add (h);
					values [i + 2] = h;
				} else {
					values [i + 2] = Convert.ChangeType (args [i], parameters [i + 2].ParameterType);
				}
			}
			try {
				var result = callback.DynamicInvoke (values);
				if (!IsReference (ReturnType (signature)))
					return result;
				var rh = (IntPtr) result;
				var java = Get (rh);
				DeleteRef (rh);
				return java;
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			} finally {
				foreach (var h in refs)
					DeleteRef (h);
			}
		}

		static (MethodInfo, string)? FindRegistered (Type type, string name, string signature)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			var types = new List<Type> ();
			for (var t = type; t != null; t = t.BaseType)
				types.Add (t);
			types.AddRange (type.GetInterfaces ());
			foreach (var t in types)
				foreach (var m in t.GetMethods (all)) {
					var r = m.GetCustomAttribute<RegisterAttribute> ();
					if (r != null && r.Name == name && r.Signature == signature && !string.IsNullOrEmpty (r.Connector))
						return (m, r.Connector);
				}
			return null;
		}
	}
}
