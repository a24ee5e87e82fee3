/*
 * Registers an empty set of Java packages with TypeManager, and provides a helper that maps a Java
 * type name to a .NET Type, or null when no mapping exists.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{ }, new global::System.Converter<string, global::System.Type>[]{ });
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string t = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (t == null)
				return null;
			return System.Type.GetType (t);
		}
	}
}
