/*
 * Registers an empty set of Java package to managed type mappings with TypeManager, and resolves a
 * Java type name through a mapping array to a managed Type.
 */
using System;
using System.Runtime.CompilerServices;

namespace Java.Interop {
	partial class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[] {
					// empty mapping set
				},
				new Converter<string, Type> [] {
					// empty mapping set
				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedTypeName = TypeManager.LookupTypeMapping (mappings, javaType);
			// Yields null when no mapping matches or when Type.GetType cannot load the name.
			return managedTypeName == null ? null : Type.GetType (managedTypeName);
		}
	}
}
