// Stand-in for the generated-binding parts of Xamarin's Android.Runtime, Java.Lang.Object and
// Java.Interop (Mono.Android): wrappers bound to the handle of the object they stand for, made,
// looked up and called as generated bindings (Com.Eltarel.Transitions) do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	public static partial class JNIEnv
	{
		/// <summary>Among overloads of one arity, the one whose parameter types the JNI signature names most.</summary>
		static T Fit<T> (IEnumerable<T> candidates, string sig) where T : MethodBase
		{
			var names = new List<string> ();
			for (int i = sig.IndexOf ('(') + 1; i > 0 && i < sig.Length && sig [i] != ')'; i++) {
				int s = i;
				while (sig [i] == '[') i++;
				if (sig [i] == 'L') i = sig.IndexOf (';', i);
				names.Add (sig [s] == 'L' ? sig.Substring (s + 1, i - s - 1).Replace ('/', '.') : sig.Substring (s, i + 1 - s));
			}
			return candidates.OrderByDescending (m => m.GetParameters ().Count (p => string.Equals (p.ParameterType.FullName, names [p.Position], StringComparison.OrdinalIgnoreCase))).FirstOrDefault ();
		}

		/// <summary>FindClass once, its handle kept in the binding's cache field.</summary>
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero) cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] args) { return NewObject (jclass, constructorId, args); }

		/// <summary>For a C# subclass of a bound class: makes the object of the nearest registered Java class.</summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] args)
		{
			var t = type;
			while (t.GetCustomAttribute<RegisterAttribute> (false) == null) t = t.BaseType;
			var c = FindClass (t.GetCustomAttribute<RegisterAttribute> (false).Name);
			return NewObject (c, GetMethodID (c, "<init>", jniCtorSignature), args);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] args) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] args) { }

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] args) { Invoke (jobject, jmethod, args); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue [] args) { return Keep (Invoke (jobject, jmethod, args)); }
	}
}

namespace Java.Lang
{
	public partial class Object
	{
		static readonly Dictionary<IntPtr, WeakReference> wrappers = new Dictionary<IntPtr, WeakReference> ();
		IntPtr handle;
		bool bound;

		protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
		protected virtual System.Type ThresholdType { get { return typeof (Object); } }

		/// <summary>Binds this wrapper to the handle of the object it stands for.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			bound = true;
			handle = value;
			if (value != IntPtr.Zero) lock (wrappers) wrappers [value] = new WeakReference (this);
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject { return GetObject<T> (handle, transfer); }

		/// <summary>The C# object of the handle when it is a T, else the T wrapper bound to it (made on first use).</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero) return null;
			var o = JNIEnv.ObjectOf (handle) as T;
			WeakReference r;
			lock (wrappers) if (o == null && wrappers.TryGetValue (handle, out r)) o = r.Target as T;
			return o ?? (T)Activator.CreateInstance (typeof (T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		/// <summary>No Java VM asks for the types of packages here; the registrations are accepted.</summary>
		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups) { }

		/// <summary>The managed type name of a "javaType:managedType" mapping, or null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			var m = mappings.FirstOrDefault (x => x.StartsWith (javaType + ":", StringComparison.Ordinal));
			return m == null ? null : m.Substring (javaType.Length + 1);
		}
	}
}
