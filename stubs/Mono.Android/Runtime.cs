// Stand-in for Mono.Android's Android.Runtime: the attributes and the JNI calls that bound code uses.
// The calls go to the stand-in Java side in JavaVM.cs.
using System;
using System.Linq;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }

		public string Signature { get; }

		public string Connector { get; }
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

	public struct JValue
	{
		internal readonly IntPtr l;

		public JValue(IntPtr value)
		{
			l = value;
		}
	}

	public static class ResourceIdManager
	{
		// On a device this copies the app's resource ids into its libraries' Resource classes; here the
		// app is the only assembly with resources, so there is nothing to update.
		public static void UpdateIdValues()
		{
		}
	}

	public static class JNINativeWrapper
	{
		// On a device the wrapper hands a managed exception on to Java; here the Java side is managed
		// code, so the exception reaches it as it is.
		public static Delegate CreateDelegate(Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JNIEnv
	{
		public static IntPtr NewString(string text)
		{
			return text == null ? IntPtr.Zero : JavaVM.NewRef(text);
		}

		public static string GetString(IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			var text = (string)JavaVM.Target(value);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JavaVM.DeleteRef(value);
			return text;
		}

		public static void DeleteLocalRef(IntPtr jobject)
		{
			JavaVM.DeleteRef(jobject);
		}

		public static IntPtr NewGlobalRef(IntPtr jobject)
		{
			return JavaVM.NewRef(JavaVM.Target(jobject));
		}

		public static void DeleteGlobalRef(IntPtr jobject)
		{
			JavaVM.DeleteRef(jobject);
		}

		public static IntPtr GetObjectClass(IntPtr jobject)
		{
			return JavaVM.NewRef(JavaVM.GetClass(jobject));
		}

		// Fails, as Java's NoSuchMethodError does, when the class has no method of that name and signature.
		public static IntPtr GetMethodID(IntPtr jclass, string name, string sig)
		{
			((JavaClass)JavaVM.Target(jclass)).GetMethod(name, sig);
			return JavaVM.NewRef(new[] { name, sig });
		}

		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return (bool)Call(jobject, jmethod, parms);
		}

		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			Call(jobject, jmethod, parms);
		}

		static object Call(IntPtr jobject, IntPtr jmethod, JValue[] parms)
		{
			var method = (string[])JavaVM.Target(jmethod);
			return JavaVM.CallMethod(jobject, method[0], method[1], parms.Select(p => p.l).ToArray());
		}
	}
}
