// Stand-in for Xamarin's Android.Runtime (Mono.Android): a table of handles that stand for objects,
// and JNIEnv calls that reach C# classes and fields registered under Java names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
		TransferLocalRef = 1
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		/// <summary>
		/// The signature and connector arguments are dropped here, unlike Xamarin, whose
		/// RegisterAttribute keeps them as its Signature and Connector properties.
		/// </summary>
		public RegisterAttribute (string name, string signature, string connector) : this (name) { }
		public string Name { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public struct JValue
	{
		public JValue (int value) { Value = value; }
		public JValue (IntPtr handle) { Value = handle; }
		public JValue (IJavaObject value) { Value = value == null ? IntPtr.Zero : value.Handle; }
		public object Value { get; }
	}

	public static partial class JNIEnv
	{
		static readonly object sync = new object ();
		static readonly ConditionalWeakTable<object, object> handles = new ConditionalWeakTable<object, object> ();
		static readonly Dictionary<IntPtr, WeakReference> objects = new Dictionary<IntPtr, WeakReference> ();
		static readonly Dictionary<IntPtr, object> pinned = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();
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
				object o;
				if (pinned.TryGetValue (handle, out o)) return o;
				return handle != IntPtr.Zero && objects.TryGetValue (handle, out r) ? r.Target : null;
			}
		}

		static IntPtr Keep (object o)
		{
			var h = HandleOf (o);
			if (o != null) lock (sync) pinned [h] = o;
			return h;
		}

		/// <summary>Makes a C# class reachable by FindClass under its Java name (as in "com/example/Foo").</summary>
		public static void RegisterClass (string javaName, Type type)
		{
			lock (sync) classes [javaName.Replace ('.', '/')] = type;
		}

		public static IntPtr FindClass (Type type) { return Keep (type); }

		public static IntPtr FindClass (string classname)
		{
			Type t;
			lock (sync) classes.TryGetValue (classname.Replace ('.', '/'), out t);
			if (t == null)
				t = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch { return new Type [0]; } })
					.FirstOrDefault (x => { var r = x.GetCustomAttribute<RegisterAttribute> (false); return r != null && r.Name == classname; });
			if (t == null) throw new Java.Lang.ClassNotFoundException (classname);
			return Keep (t);
		}

		/// <summary>Ends a reference that FindClass gave; a handle here stands for its object itself, so the
		/// class stays reachable through other references.</summary>
		public static void DeleteGlobalRef (IntPtr jobject) { }

		static Type TypeOf (IntPtr jclass)
		{
			var t = ObjectOf (jclass) as Type;
			if (t == null) throw new ArgumentException ("not a class handle");
			return t;
		}

		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		/// <summary>A field by its name, or by its name in the Java way ("mScroller") marked with [Register].</summary>
		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig)
		{
			for (var t = TypeOf (jclass); t != null; t = t.BaseType) {
				var f = t.GetFields (All).FirstOrDefault (x => x.Name == name || (x.GetCustomAttribute<RegisterAttribute> () != null && x.GetCustomAttribute<RegisterAttribute> ().Name == name));
				if (f != null) return Keep (f);
			}
			throw new Java.Lang.NoSuchFieldError (name);
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr value)
		{
			var f = (FieldInfo)ObjectOf (jfieldID);
			f.SetValue (ObjectOf (jobject), ObjectOf (value));
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, int value) { ((FieldInfo)ObjectOf (jfieldID)).SetValue (ObjectOf (jobject), value); }
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) { return Keep (((FieldInfo)ObjectOf (jfieldID)).GetValue (ObjectOf (jobject))); }
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) { return (int)((FieldInfo)ObjectOf (jfieldID)).GetValue (ObjectOf (jobject)); }

		/// <summary>A method (or "&lt;init&gt;" for a constructor) by name and argument count from the JNI signature.</summary>
		public static IntPtr GetMethodID (IntPtr jclass, string name, string sig)
		{
			var t = TypeOf (jclass);
			int count = ArgCount (sig);
			if (name == "<init>") {
				var c = Fit (t.GetConstructors (All).Where (x => x.GetParameters ().Length == count), sig);
				if (c == null) throw new Java.Lang.NoSuchMethodError (name + sig);
				return Keep (c);
			}
			var m = Fit (t.GetMethods (All).Where (x => (x.Name == name || string.Equals (x.Name, name, StringComparison.OrdinalIgnoreCase)) && x.GetParameters ().Length == count), sig);
			if (m == null) {
				var p = t.GetProperties (All).FirstOrDefault (x => string.Equals ("get" + x.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals ("is" + x.Name, name, StringComparison.OrdinalIgnoreCase));
				m = p == null ? null : (count == 0 ? p.GetGetMethod (true) : p.GetSetMethod (true));
			}
			if (m == null) throw new Java.Lang.NoSuchMethodError (name + sig);
			return Keep (m);
		}

		/// <summary>
		/// Finds instance and static methods alike here, unlike JNI's GetStaticMethodID, which
		/// finds only static methods.
		/// </summary>
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) { return GetMethodID (jclass, name, sig); }

		static int ArgCount (string sig)
		{
			int n = 0, i = sig.IndexOf ('(') + 1;
			while (i > 0 && i < sig.Length && sig [i] != ')') {
				while (sig [i] == '[') i++;
				if (sig [i] == 'L') i = sig.IndexOf (';', i);
				i++;
				n++;
			}
			return n;
		}

		static object [] Args (MethodBase m, JValue [] args)
		{
			var ps = m.GetParameters ();
			var r = new object [ps.Length];
			for (int i = 0; i < ps.Length; i++) {
				object v = args != null && i < args.Length ? args [i].Value : null;
				if (v is IntPtr && ps [i].ParameterType != typeof (IntPtr)) v = ObjectOf ((IntPtr)v);
				if (v != null && !ps [i].ParameterType.IsInstanceOfType (v) && v is IConvertible) v = Convert.ChangeType (v, ps [i].ParameterType);
				r [i] = v;
			}
			return r;
		}

		static object Invoke (IntPtr jobject, IntPtr jmethod, JValue [] args)
		{
			var m = (MethodBase)ObjectOf (jmethod);
			try {
				return m.Invoke (m.IsStatic ? null : ObjectOf (jobject), Args (m, args));
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue [] args)
		{
			var c = (ConstructorInfo)ObjectOf (jmethod);
			try {
				return Keep (c.Invoke (Args (c, args)));
			} catch (TargetInvocationException e) {
				throw e.InnerException;
			}
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue [] args) { Invoke (jobject, jmethod, args); }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue [] args) { return Keep (Invoke (jobject, jmethod, args)); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue [] args) { return Keep (Invoke (IntPtr.Zero, jmethod, args)); }

		public static IntPtr NewString (string text) { return Keep (text); }
		public static string GetString (IntPtr handle, JniHandleOwnership transfer) { var o = ObjectOf (handle); return o == null ? null : o.ToString (); }
		/// <summary>
		/// Has an empty body here, so objects pinned by Keep stay in the pinned table, unlike
		/// Xamarin, where this frees the JNI local reference.
		/// </summary>
		public static void DeleteLocalRef (IntPtr handle) { }
	}

	public static class Extensions
	{
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject
		{
			// Only a plain C# cast here: an instance that is not a T gives null, unlike Xamarin's
			// JavaCast, which throws InvalidCastException when the Java object cannot be converted
			// and can make a new wrapper of the requested type.
			return instance as T;
		}
	}
}
