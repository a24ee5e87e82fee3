// Stand-in for Xamarin's Java.Lang binding (Mono.Android): plain C# objects, no Java VM.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public partial class Object : IJavaObject, IDisposable
	{
		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { bound = true; SetHandle (handle, transfer); }

		public IntPtr Handle { get { return bound ? handle : JNIEnv.HandleOf (this); } }

		public void Dispose ()
		{
			Dispose (true);
		}

		/// <summary>
		/// Does nothing in this stub; Xamarin's Dispose frees the object's JNI reference.
		/// </summary>
		protected virtual void Dispose (bool disposing) { }

		public static implicit operator Object (string value) { return value == null ? null : new JavaString (value); }
		public static implicit operator Object (int value) { return new Integer (value); }
		public static explicit operator int (Object value) { return ((Integer)value).IntValue (); }
	}

	public class JavaString : Object, ICharSequence
	{
		readonly string value;
		public JavaString (string value) { this.value = value; }
		public override string ToString () { return value; }
		public override bool Equals (object obj) { return obj is JavaString && ((JavaString)obj).value == value; }
		public override int GetHashCode () { return value.GetHashCode (); }
	}

	public class Integer : Object
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public int IntValue () { return value; }
		public override string ToString () { return value.ToString (); }
	}

	public class Throwable : System.Exception, IJavaObject
	{
		public Throwable (string message) : base (message) { }
		public IntPtr Handle { get { return JNIEnv.HandleOf (this); } }
		public Throwable Cause { get; set; }
	}

	public class Exception : Throwable
	{
		public Exception (string message) : base (message) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException (string message) : base (message) { }
	}

	public class ClassNotFoundException : Exception { public ClassNotFoundException (string message) : base (message) { } }
	public class IllegalStateException : RuntimeException { public IllegalStateException (string message) : base (message) { } }
	public class IllegalArgumentException : RuntimeException { public IllegalArgumentException (string message) : base (message) { } }
	public class UnsupportedOperationException : RuntimeException { public UnsupportedOperationException (string message) : base (message) { } }
	public class Error : Throwable { public Error (string message) : base (message) { } }
	public class NoSuchFieldError : Error { public NoSuchFieldError (string message) : base (message) { } }
	public class NoSuchMethodError : Error { public NoSuchMethodError (string message) : base (message) { } }

	/// <summary>java.lang.String as an object (Xamarin's Java.Lang.String).</summary>
	public sealed class String : JavaString
	{
		public String (string value) : base (value) { }
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis () { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds (); }
	}

	public class ClassLoader : Object
	{
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	public class Runnable : Object, IRunnable
	{
		readonly Action action;
		public Runnable (Action action) { this.action = action; }
		public void Run () { action (); }
	}
}

namespace Java.Lang
{
	public interface ICharSequence : IJavaObject { }
}

namespace Java.Lang.Reflect
{
	public class InvocationTargetException : Java.Lang.Exception
	{
		/// <summary>
		/// Takes the cause's message here; Java's InvocationTargetException(target) has a null
		/// message of its own.
		/// </summary>
		public InvocationTargetException (Throwable cause) : base (cause == null ? null : cause.Message) { Cause = cause; }
	}
}
