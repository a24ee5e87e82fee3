// Stand-in for Xamarin's Android.Runtime (Mono.Android): a table of handles that stand for objects.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Android.Runtime
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	public static partial class JNIEnv
	{
		static readonly object sync = new object ();
		static readonly ConditionalWeakTable<object, object> handles = new ConditionalWeakTable<object, object> ();
		static readonly Dictionary<IntPtr, WeakReference> objects = new Dictionary<IntPtr, WeakReference> ();
		static long next = 0x1000;

		/// <summary>The handle that stands for obj, made on first use.</summary>
		public static IntPtr HandleOf (object obj)
		{
			if (obj == null) return IntPtr.Zero;
			lock (sync) {
				object h;
				if (!handles.TryGetValue (obj, out h)) {
					h = new IntPtr (next += 8);
					handles.Add (obj, h);
					objects [(IntPtr)h] = new WeakReference (obj);
				}
				return (IntPtr)h;
			}
		}

		/// <summary>The object a handle stands for, or null.</summary>
		public static object ObjectOf (IntPtr handle)
		{
			lock (sync) {
				WeakReference r;
				return handle != IntPtr.Zero && objects.TryGetValue (handle, out r) ? r.Target : null;
			}
		}
	}

	public static class Extensions
	{
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject
		{
			return instance as T;
		}
	}
}
