// Stand-in for the Java side of the device: the references that JNIEnv hands out (to managed peers,
// Java strings and Java-side objects) and the call of a method by name and signature on one. On a
// managed peer the call goes through its Java-callable wrapper: each method that the peer's interfaces
// [Register] is bound to the delegate that its connector's static handler returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public delegate object JavaMethod(IntPtr self, IntPtr[] args);

	public class JavaClass
	{
		readonly Dictionary<string, JavaMethod> methods = new Dictionary<string, JavaMethod>();

		public JavaClass(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public JavaClass Method(string name, string signature, JavaMethod body)
		{
			methods[name + signature] = body;
			return this;
		}

		internal JavaMethod GetMethod(string name, string signature)
		{
			if (methods.TryGetValue(name + signature, out var body))
				return body;
			throw new MissingMethodException(Name, name + signature);
		}
	}

	public class JavaObject
	{
		public JavaObject(JavaClass javaClass)
		{
			Class = javaClass;
		}

		public JavaClass Class { get; }
	}

	public static class JavaVM
	{
		static readonly JavaClass StringClass = new JavaClass("java/lang/String");
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		static readonly Dictionary<Type, JavaClass> wrappers = new Dictionary<Type, JavaClass>();
		static long lastRef;

		public static IntPtr NewRef(object target)
		{
			lock (refs)
			{
				var handle = new IntPtr(++lastRef);
				refs.Add(handle, target);
				return handle;
			}
		}

		public static object Target(IntPtr handle)
		{
			lock (refs)
			{
				if (refs.TryGetValue(handle, out var target))
					return target;
			}
			throw new ArgumentException("No such reference: " + handle, nameof(handle));
		}

		public static void DeleteRef(IntPtr handle)
		{
			lock (refs)
				refs.Remove(handle);
		}

		public static JavaClass GetClass(IntPtr handle)
		{
			var target = Target(handle);
			if (target is JavaObject javaObject)
				return javaObject.Class;
			if (target is string)
				return StringClass;
			var type = ((Java.Lang.Object)target).GetType();
			lock (wrappers)
			{
				if (!wrappers.TryGetValue(type, out var wrapper))
					wrappers.Add(type, wrapper = CallableWrapper(type));
				return wrapper;
			}
		}

		public static object CallMethod(IntPtr handle, string name, string signature, params IntPtr[] args)
		{
			return GetClass(handle).GetMethod(name, signature)(handle, args);
		}

		// A connector reads "HandlerName:Namespace.Type, Assembly".
		static JavaClass CallableWrapper(Type type)
		{
			var wrapper = new JavaClass(type.FullName);
			foreach (var method in type.GetInterfaces().SelectMany(i => i.GetMethods()))
			{
				var register = method.GetCustomAttribute<RegisterAttribute>();
				if (register == null)
					continue;
				var colon = register.Connector.IndexOf(':');
				var connectorType = Type.GetType(register.Connector.Substring(colon + 1), true);
				var handlerName = register.Connector.Substring(0, colon);
				var handler = connectorType.GetMethod(handlerName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (handler == null)
					throw new MissingMethodException(connectorType.FullName, handlerName);
				var callback = (Delegate)handler.Invoke(null, null);
				wrapper.Method(register.Name, register.Signature, (self, args) =>
					callback.DynamicInvoke(new object[] { IntPtr.Zero, self }.Concat(args.Cast<object>()).ToArray()));
			}
			return wrapper;
		}
	}
}
