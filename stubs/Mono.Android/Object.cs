// Stand-in for Mono.Android's Java.Lang.Object: a managed peer and its reference on the Java side.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		public Object()
		{
			Handle = JavaVM.NewRef(this);
		}

		public Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(handle) : handle;
		}

		public IntPtr Handle { get; private set; }

		// The managed peer behind the reference, or else a new instance of the invoker type that T's
		// [Register] names, wrapping the Java-side object.
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JavaVM.Target(handle) is T peer)
				return peer;
			var invoker = typeof(T).Assembly.GetType(typeof(T).GetCustomAttribute<RegisterAttribute>().Connector, true);
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			return (T)Activator.CreateInstance(invoker, flags, null, new object[] { handle, transfer }, null);
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			JavaVM.DeleteRef(Handle);
			Handle = IntPtr.Zero;
		}
	}
}
